using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SolveLin.WPF.ViewModels
{
    public partial class DienstDagViewModel : ObservableObject
    {
        public DateTime Datum { get; }
        /// <summary>
        /// Both texts use the current culture for day and month names.
        /// </summary>
        public string DagNaam => Datum.ToString("dddd");
        public string DatumWeergave => Datum.ToString("d MMMM");
        /// <summary>
        /// Only the date parts are compared, so a time of day in Datum is ignored. These values are
        /// computed on each read against DateTime.Today and raise no change notification.
        /// </summary>
        public bool IsVandaag => Datum.Date == DateTime.Today;
        public bool IsVerleden => Datum.Date < DateTime.Today;

        // Algemene opmerkingsveld (bijv. leefgroep vacant + datum)
        [ObservableProperty]
        private string _algemeneOpmerking;

        // Lijst van wie niet beschikbaar is (de medewerkers)
        public ObservableCollection<OnbeschikbaarheidViewModel> Onbeschikbaarheden { get; } = new();

        // Lijst van de diensten van die dag (wie verantwoordelijk is)
        public ObservableCollection<DienstViewModel> Diensten { get; } = new();

        public DienstDagViewModel(DateTime datum)
        {
            Datum = datum;
        }
    }
}

using CommunityToolkit.Mvvm.ComponentModel;
using SolveLin.Core.Entities;

namespace SolveLin.WPF.ViewModels
{
    /// <summary>
    /// One shift as the week overview shows it: its time and who works it, or that no one does.
    /// </summary>
    public class DienstViewModel : ObservableObject
    {
        public string Tijd { get; }
        public string GebruikerNaam { get; }

        public DienstViewModel(Dienst dienst)
            : this($"{dienst.StartTijd:HH:mm}-{dienst.EindTijd:HH:mm}", dienst.Gebruiker?.Voornaam)
        {
        }

        /// <summary>
        /// For a standard shift such as "07:00-14:30", which has no one on it.
        /// </summary>
        public DienstViewModel(string tijd, string? gebruikerNaam = null)
        {
            Tijd = tijd;
            GebruikerNaam = gebruikerNaam ?? "Niemand ingepland";
        }
    }
}

/*
 * Builds the week screen day by day: each day gets its stored shifts or, when it has none, the
 * standard shift times for its weekday, plus the absences that overlap it and its stored remark. A
 * typed remark is saved straight back to the database, and an OnbeschikbaarhedenGewijzigdMessage
 * rebuilds all seven days.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.EntityFrameworkCore;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Messages.Onbeschikbaarheden;
using SolveLin.WPF.Services;

namespace SolveLin.WPF.ViewModels
{
    /// <summary>
    /// The current week, Monday to Sunday, with each day's shifts, absences and remark.
    /// </summary>
    public class VandaagViewModel : ObservableObject, IRecipient<OnbeschikbaarhedenGewijzigdMessage>
    {
        private readonly INexusDbContextFactory _contextFactory;
        private readonly StandaardDienstenService _standaardDiensten;

        public ObservableCollection<DienstDagViewModel> Dagen { get; } = new();

        public VandaagViewModel(INexusDbContextFactory contextFactory, StandaardDienstenService standaardDiensten, IMessenger messenger)
        {
            _contextFactory = contextFactory;
            _standaardDiensten = standaardDiensten;
            messenger.Register<OnbeschikbaarhedenGewijzigdMessage>(this);
            LoadWeek();
        }

        public void Receive(OnbeschikbaarhedenGewijzigdMessage message)
        {
            LoadWeek();
        }

        private void LoadWeek()
        {
            Dagen.Clear();
            // Steps back to Monday: DayOfWeek counts Sunday as 0, so Wednesday (3) gives (3+6)%7 =
            // 2 days back, Sunday gives 6 and Monday 0.
            var maandag = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            using var db = _contextFactory.CreateDbContext();

            for (int i = 0; i < 7; i++)
            {
                var datum = maandag.AddDays(i);
                // Each day is the half-open range from its midnight up to the next midnight.
                var volgendeDag = datum.AddDays(1);
                var dag = new DienstDagViewModel(datum);

                // A shift belongs to the day it starts on, so a night shift ending after midnight
                // shows on its first day only.
                var diensten = db.Diensten
                    .Include(d => d.Gebruiker)
                    .Where(d => d.StartTijd >= datum && d.StartTijd < volgendeDag)
                    .OrderBy(d => d.StartTijd)
                    .ToList();
                if (diensten.Count > 0)
                {
                    foreach (var dienst in diensten)
                    {
                        dag.Diensten.Add(new DienstViewModel(dienst));
                    }
                }
                else
                {
                    // Standard times appear only when the day has no stored shift at all, each
                    // showing that no one is planned.
                    foreach (var tijd in _standaardDiensten.GetVoorDag(datum.DayOfWeek))
                    {
                        dag.Diensten.Add(new DienstViewModel(tijd));
                    }
                }

                // Overlap test: an absence from Monday 18:00 to Wednesday 10:00 shows on Monday,
                // Tuesday and Wednesday, while one ending exactly at Tuesday 00:00 does not show
                // on Tuesday.
                var onbeschikbaarheden = db.Onbeschikbaarheden
                    .Include(o => o.OnbeschikbaarheidType)
                    .Include(o => o.Gebruikers)
                    .Where(o => o.StartDateTime < volgendeDag && o.EindDateTime > datum)
                    .OrderBy(o => o.StartDateTime)
                    .ToList();
                foreach (var onbeschikbaarheid in onbeschikbaarheden)
                {
                    dag.Onbeschikbaarheden.Add(new OnbeschikbaarheidViewModel(onbeschikbaarheid));
                }

                var dagDatum = DateOnly.FromDateTime(datum);
                // A day without a stored remark shows an empty string.
                dag.AlgemeneOpmerking = db.DagOpmerkingen.FirstOrDefault(o => o.Datum == dagDatum)?.Opmerking ?? string.Empty;
                // Subscribed after the stored remark is set, so only what is typed is saved.
                dag.PropertyChanged += Dag_PropertyChanged;
                Dagen.Add(dag);
            }
        }

        /// <summary>
        /// Stores the typed remark as that date's one DagOpmerking.
        /// </summary>
        private void Dag_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only remark changes are saved; any other property change on a day is ignored.
            if (sender is not DienstDagViewModel dag || e.PropertyName != nameof(DienstDagViewModel.AlgemeneOpmerking))
            {
                return;
            }

            var dagDatum = DateOnly.FromDateTime(dag.Datum);
            using var db = _contextFactory.CreateDbContext();
            // The row is found by date, so a date that already has a remark is updated in place
            // and one without gets its first row.
            var opmerking = db.DagOpmerkingen.FirstOrDefault(o => o.Datum == dagDatum);
            if (opmerking == null)
            {
                db.DagOpmerkingen.Add(new DagOpmerking { Datum = dagDatum, Opmerking = dag.AlgemeneOpmerking ?? string.Empty });
            }
            else
            {
                opmerking.Opmerking = dag.AlgemeneOpmerking ?? string.Empty;
            }
            db.SaveChanges();
        }
    }
}

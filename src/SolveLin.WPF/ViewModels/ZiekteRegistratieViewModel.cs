/*
 * Backs the sickness form: Registreren stores the chosen person, period and description as one
 * absence of the Ziek type, after checking that someone is logged in and that a person is chosen.
 * It then announces the change with OnbeschikbaarhedenGewijzigdMessage, on which the week view
 * reloads, and resets the form.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Serilog;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Messages.Onbeschikbaarheden;
using SolveLin.WPF.Services;

namespace SolveLin.WPF.ViewModels
{
    public partial class ZiekteRegistratieViewModel : ObservableObject
    {
        /// <summary>
        /// The seeded absence type "Ziek"; its id is fixed because data refers to it by number.
        /// </summary>
        private const int ZiekTypeId = 2;

        private readonly SessionManager _sessionManager;
        private readonly IMessenger _messenger;
        private readonly IDialogService _dialogService;
        private readonly INexusDbContextFactory _contextFactory;

        public ObservableCollection<Gebruiker> Gebruikers { get; } = new();

        [ObservableProperty]
        private Gebruiker? _zieke;

        [ObservableProperty]
        private DateTime _start = DateTime.Today;

        /// <summary>
        /// The default period runs from today's midnight to tomorrow's, covering exactly today.
        /// </summary>
        [ObservableProperty]
        private DateTime _einde = DateTime.Today.AddDays(1);

        [ObservableProperty]
        private string? _omschrijving;

        public ZiekteRegistratieViewModel(SessionManager sessionManager, IMessenger messenger, IDialogService dialogService, INexusDbContextFactory contextFactory)
        {
            _sessionManager = sessionManager;
            _messenger = messenger;
            _dialogService = dialogService;
            _contextFactory = contextFactory;

            // The person list is read once, when the view model is built at startup.
            using var db = _contextFactory.CreateDbContext();
            foreach (var g in db.Gebruikers.OrderBy(g => g.Voornaam).ToList())
            {
                Gebruikers.Add(g);
            }
        }

        [RelayCommand]
        private void Registreren()
        {
            if (!_sessionManager.EnsureUserIsLoggedIn())
            {
                return;
            }

            if (Zieke == null)
            {
                _dialogService.ShowInfoDialog("Validatiefout", "Kies wie ziek is.");
                return;
            }

            using var db = _contextFactory.CreateDbContext();
            // Type and person are fetched with Find through this same context, so EF links the
            // existing rows; Zieke itself came from a context that is already disposed.
            var ziekte = new Onbeschikbaarheid
            {
                OnbeschikbaarheidType = db.OnbeschikbaarheidTypes.Find(ZiekTypeId)!,
                StartDateTime = Start,
                EindDateTime = Einde,
                Omschrijving = Omschrijving,
                Gebruikers = { db.Gebruikers.Find(Zieke.GebruikerId)! }
            };
            db.Onbeschikbaarheden.Add(ziekte);
            // After SaveChanges the generated OnbeschikbaarheidId is set on ziekte, which the log
            // records.
            db.SaveChanges();

            Log.Information("Gebruiker {GebruikerId} heeft ziekte (ID: {OnbeschikbaarheidId}) geregistreerd voor {ZiekeId} van {Start} tot {Einde}",
                _sessionManager.CurrentUser.GebruikerId, ziekte.OnbeschikbaarheidId, Zieke.GebruikerId, Start, Einde);
            // Sent only after the save, so receivers that reload read the new row.
            _messenger.Send(new OnbeschikbaarhedenGewijzigdMessage());

            Zieke = null;
            Start = DateTime.Today;
            Einde = DateTime.Today.AddDays(1);
            Omschrijving = null;
        }
    }
}

/*
 * View model for a dialog that creates, edits, publishes or deletes one note. The constructor
 * fills the category list from the database and copies the note's fields into bindable properties.
 * Both save commands go through OpslaanNotitie, which checks the content, writes the properties
 * back into the same Notitie object, then adds or updates it. Delete asks for confirmation and
 * removes the note only if it is already stored. Each database action uses its own short-lived
 * context from the factory, and success ends by sending NotitieOpgeslagenMessage and closing the
 * dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SolveLin.Core.Entities;
using SolveLin.WPF.Messages.Notities;
using SolveLin.WPF.Services;
using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace SolveLin.WPF.ViewModels
{
    public partial class NotitieEditViewModel : ObservableObject
    {
        /// <summary>
        /// The object the caller passed in is changed in place by a save, not copied.
        /// </summary>
        private readonly Notitie _notitie;
        private readonly SessionManager _sessionManager;
        private readonly IMessenger _messenger;
        private readonly IDialogService _dialogService;
        private readonly INexusDbContextFactory _contextFactory;

        public string Title => IsNieuweNotitie ? "Nieuwe Notitie" : "Notitie Bewerken";
        public bool ActieGeslaagd { get; private set; }

        /// <summary>
        /// An id of zero means the note is not stored yet; OpslaanNotitie and Verwijderen use the
        /// same test.
        /// </summary>
        public bool IsNieuweNotitie => _notitie.NotitieId == 0;

        [ObservableProperty]
        private string? _titel;

        [ObservableProperty]
        private string _inhoud = string.Empty;

        [ObservableProperty]
        private NotitieCategorie? _selectedCategorie;

        public ObservableCollection<NotitieCategorie> Categorieen { get; } = new();

        /// <summary>
        /// Set to true only at the end of a successful save or a confirmed delete, right after
        /// ActieGeslaagd, so anything reacting to it already sees the outcome.
        /// </summary>
        [ObservableProperty]
        private bool _dialogGesloten;

        public NotitieEditViewModel(Notitie notitie, SessionManager sessionManager, IMessenger messenger, IDialogService dialogService, INexusDbContextFactory contextFactory)
        {
            _notitie = notitie;
            _sessionManager = sessionManager;
            _messenger = messenger;
            _dialogService = dialogService;
            _contextFactory = contextFactory;

            // Must run before the SelectedCategorie lookup below, which searches this list.
            LoadCategorieen();

            Titel = _notitie.Titel;
            Inhoud = _notitie.Inhoud;
            // Runs after LoadCategorieen, which defaults to the first category; a note whose
            // category id is not in the list, such as a new one, keeps that default.
            SelectedCategorie = Categorieen.FirstOrDefault(c => c.NotitieCategorieId == _notitie.NotitieCategorieId) ?? SelectedCategorie;
        }

        private void LoadCategorieen()
        {
            // The context is disposed when the method returns; the loaded categories stay in the
            // list as plain objects.
            using var db = _contextFactory.CreateDbContext();
            var categorieen = db.NotitieCategorieen.OrderBy(c => c.Naam).ToList();

            Categorieen.Clear();
            foreach (var c in categorieen)
            {
                Categorieen.Add(c);
            }

            SelectedCategorie = Categorieen.FirstOrDefault();
        }

        [RelayCommand]
        private void Publiceren()
        {
            OpslaanNotitie(isConcept: false);
        }

        [RelayCommand]
        private void OpslaanAlsConcept()
        {
            OpslaanNotitie(isConcept: true);
        }

        /// <summary>
        /// Returns early with an info dialog when the content is empty; the title may be null.
        /// </summary>
        private void OpslaanNotitie(bool isConcept)
        {
            // Content of only spaces, such as "   ", is rejected here before anything is written
            // to the note.
            if (string.IsNullOrWhiteSpace(Inhoud))
            {
                _dialogService.ShowInfoDialog("Validatiefout", "De inhoud van de notitie mag niet leeg zijn.");
                return;
            }

            _notitie.Titel = Titel;
            _notitie.Inhoud = Inhoud;
            _notitie.NotitieCategorieId = SelectedCategorie!.NotitieCategorieId;
            // A loaded Categorie would win over the id in Update, so the navigation is cleared.
            _notitie.Categorie = null;
            _notitie.LaatstGewijzigdOp = DateTime.UtcNow;
            _notitie.IsConcept = isConcept;

            using var db = _contextFactory.CreateDbContext();
            // Read before saving so the log wording below still knows whether this was a create,
            // whatever id the save leaves on the note.
            var isNieuwe = _notitie.NotitieId == 0;

            if (isNieuwe)
            {
                _notitie.AuteurId = _sessionManager.CurrentUser.GebruikerId;
                _notitie.AanmaakDatum = DateTime.UtcNow;
                // A new draft gets no publication date, so it is filled in the first time the note
                // is published.
                if (!isConcept)
                {
                    _notitie.PublicatieDatum = DateTime.UtcNow;
                }
                db.Notities.Add(_notitie);
            }
            else
            {
                if (!isConcept)
                {
                    // An existing publication date is kept, so republishing an edited note does
                    // not move it; saving as draft leaves it unchanged.
                    if (_notitie.PublicatieDatum == null)
                        _notitie.PublicatieDatum = DateTime.UtcNow;
                }
                db.Notities.Update(_notitie);
            }

            db.SaveChanges();

            // Logs 0 when no user is signed in.
            var userId = _sessionManager.CurrentUser?.GebruikerId ?? 0;
            var actie = isConcept ? "opgeslagen als concept" : "gepubliceerd";
            // Example: a new note that is published logs "aangemaakt en gepubliceerd", and an
            // existing note saved as draft logs "opgeslagen als concept".
            if (isNieuwe) actie = isConcept ? "aangemaakt als concept" : "aangemaakt en gepubliceerd";

            Log.Information("Gebruiker {GebruikerId} heeft notitie (ID: {NotitieId}, Titel: {Titel}) {Actie}",
                userId, _notitie.NotitieId, _notitie.Titel ?? "Zonder titel", actie);

            _messenger.Send(new NotitieOpgeslagenMessage());
            ActieGeslaagd = true;
            DialogGesloten = true;
        }

        [RelayCommand]
        private void Verwijderen()
        {
            var confirm = _dialogService.ShowConfirmationDialog("Bevestig Verwijdering", "Weet je zeker dat je deze notitie permanent wilt verwijderen?");
            if (confirm)
            {
                // For an unsaved note nothing is written, yet the message is still sent and the
                // dialog closes as a success.
                if (_notitie.NotitieId != 0)
                {
                    using var db = _contextFactory.CreateDbContext();
                    // Attaching first lets this fresh context, which never loaded the note, track
                    // it so Remove can delete it by its key.
                    db.Notities.Attach(_notitie);
                    db.Notities.Remove(_notitie);
                    db.SaveChanges();
                    
                    var userId = _sessionManager.CurrentUser?.GebruikerId ?? 0;
                    Log.Warning("Gebruiker {GebruikerId} heeft notitie PERMANENT VERWIJDERD: (ID: {NotitieId}, Titel: {Titel})",
                        userId, _notitie.NotitieId, _notitie.Titel ?? "Zonder titel");
                }
                _messenger.Send(new NotitieOpgeslagenMessage());
                ActieGeslaagd = true;
                DialogGesloten = true;
            }
        }
    }
}

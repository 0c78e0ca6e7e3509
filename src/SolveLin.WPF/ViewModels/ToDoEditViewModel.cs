using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Messages.ToDos;
using SolveLin.WPF.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Serilog;

namespace SolveLin.WPF.ViewModels
{
    public partial class ToDoEditViewModel : ObservableObject
    {
        /// <summary>
        /// The instance passed in is changed in place by Opslaan, so the caller's object holds the
        /// new values after the dialog closes.
        /// </summary>
        private readonly ToDo _toDo;
        private readonly SessionManager _sessionManager;
        private readonly IMessenger _messenger;
        private readonly IDialogService _dialogService;
        private readonly INexusDbContextFactory _contextFactory;

        /// <summary>
        /// Only ever set to true here, after a successful save or delete.
        /// </summary>
        [ObservableProperty]
        private bool _dialogGesloten;

        [ObservableProperty]
        private string _taakomschrijving = string.Empty;

        [ObservableProperty]
        private Gebruiker? _toegewezenAan;

        [ObservableProperty]
        private DateTime? _deadline;

        public ObservableCollection<Gebruiker> AlleGebruikers { get; } = new();

        public bool IsBestaandeToDo => _toDo.ToDoId != 0;
        public string Title => _toDo.ToDoId == 0 ? "Nieuwe ToDo" : "ToDo Bewerken";
        public bool ActieGeslaagd { get; private set; } = false;

        public ToDoEditViewModel(
            ToDo toDo,
            SessionManager sessionManager,
            IMessenger messenger,
            IDialogService dialogService,
            INexusDbContextFactory contextFactory)
        {
            _toDo = toDo;
            _sessionManager = sessionManager;
            _messenger = messenger;
            _dialogService = dialogService;
            _contextFactory = contextFactory;

            LoadAlleGebruikers();

            if (_toDo.ToDoId != 0) // Alleen voor bestaande ToDo's
            {
                Taakomschrijving = _toDo.Taakomschrijving;
                // Matched by id so that the selection is one of the AlleGebruikers instances; if
                // the assigned user is not in that list, the selection stays null.
                ToegewezenAan = AlleGebruikers.FirstOrDefault(g => g.GebruikerId == _toDo.ToegewezenAanId);
                // A date-only deadline becomes that day at 00:00.
                Deadline = _toDo.Deadline?.ToDateTime(TimeOnly.MinValue);
            }
        }
        /// <summary>
        /// Runs from the constructor, so users are read synchronously before the dialog is used;
        /// the context is disposed after the query, which leaves the users detached.
        /// </summary>
        private void LoadAlleGebruikers()
        {
            using var db = _contextFactory.CreateDbContext();
            var gebruikers = db.Gebruikers
                               .OrderBy(g => g.Voornaam)
                               .ToList();
            AlleGebruikers.Clear();
            foreach (var g in gebruikers)
            {
                AlleGebruikers.Add(g);
            }
        }
        [RelayCommand]
        private void Opslaan()
        {
            // Whitespace-only text is rejected too; nothing is written and the dialog stays open.
            if (string.IsNullOrWhiteSpace(Taakomschrijving))
            {
                _dialogService.ShowInfoDialog("Validatiefout", "De taakomschrijving mag niet leeg zijn.");
                return;
            }

            using var db = _contextFactory.CreateDbContext();
            var isNieuw = _toDo.ToDoId == 0;

            // Update de properties
            _toDo.Taakomschrijving = Taakomschrijving;
            _toDo.ToegewezenAanId = ToegewezenAan?.GebruikerId;
            // Any time part of the picked value is dropped; only the date is stored.
            _toDo.Deadline = Deadline.HasValue ? DateOnly.FromDateTime(Deadline.Value) : null;

            _toDo.LaatstGewijzigdOp = DateTime.UtcNow;
            _toDo.ToegewezenAan = ToegewezenAan;

            if (isNieuw)
            {
                _toDo.AangemaaktDoorId = _sessionManager.CurrentUser.GebruikerId;
                _toDo.AanmaakDatum = DateTime.UtcNow;
                _toDo.Status = Core.Enums.ToDoStatus.Openstaand; // Zorg dat de status correct is ingesteld bij aanmaken
                // Attach adds the task, whose id is still 0, but leaves the chosen assignee, who
                // already exists, unchanged; Add would insert that user a second time.
                db.ToDos.Attach(_toDo);
            }
            else // Update
            {
                db.ToDos.Attach(_toDo);
                db.Entry(_toDo).State = EntityState.Modified;
            }

            db.SaveChanges();
            int loggedInUserId = _sessionManager.CurrentUser?.GebruikerId ?? 0;
            string actie = isNieuw ? "aangemaakt" : "bijgewerkt";
            Log.Information("Gebruiker {GebruikerId} heeft ToDo (ID: {ToDoId}) {Actie}: '{Omschrijving}', toegewezen aan {ToegewezenAanId}",
                loggedInUserId, _toDo.ToDoId, actie, _toDo.Taakomschrijving, _toDo.ToegewezenAanId ?? 0);
            _messenger.Send(new ToDoOpgeslagenMessage(_toDo));
            ActieGeslaagd = true;
            DialogGesloten = true;
        }

        [RelayCommand]
        private void Verwijderen()
        {
            if (_toDo.ToDoId == 0) return;

            var bevestiging = _dialogService.ShowConfirmationDialog(
                "Bevestig Verwijdering",
                "Weet je zeker dat je deze ToDo permanent wilt verwijderen?");

            if (bevestiging)
            {
                using var db = _contextFactory.CreateDbContext();
                // Attaching first lets Remove delete by key through a new context; SaveChanges
                // then issues the delete.
                db.ToDos.Attach(_toDo);
                db.ToDos.Remove(_toDo);
                db.SaveChanges();
                int loggedInUserId = _sessionManager.CurrentUser?.GebruikerId ?? 0;
                Log.Warning("Gebruiker {GebruikerId} heeft ToDo PERMANENT VERWIJDERD: (ID: {ToDoId}, Omschrijving: '{Omschrijving}')",
                    loggedInUserId, _toDo.ToDoId, _toDo.Taakomschrijving);
                _messenger.Send(new ToDoOpgeslagenMessage());
                ActieGeslaagd = true;
                DialogGesloten = true;
            }
        }

        [RelayCommand]
        private void WisToewijzing()
        {
            // Only clears the selection; the stored assignment changes once Opslaan runs.
            ToegewezenAan = null;
        }
    }
}

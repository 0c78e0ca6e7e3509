using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.EntityFrameworkCore;
using Serilog;
using SolveLin.Core.Entities;
using SolveLin.Core.Enums;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Messages.ToDos;
using SolveLin.WPF.Services;

namespace SolveLin.WPF.ViewModels;

public partial class ToDosViewModel : ObservableObject, IRecipient<ToDoOpgeslagenMessage>
{
    public ICollectionView ToDosView { get; }

    private readonly IDialogService _dialogService;
    private readonly SessionManager _sessionManager;
    private readonly INexusDbContextFactory _contextFactory;

    private readonly ObservableCollection<ToDoCardViewModel> _kaarten = [];

    public ToDosViewModel(IDialogService dialogService, SessionManager sessionManager, IMessenger messenger, INexusDbContextFactory contextFactory)
    {
        _dialogService = dialogService;
        _sessionManager = sessionManager;
        _contextFactory = contextFactory;
        messenger.Register<ToDoOpgeslagenMessage>(this);

        ToDosView = CollectionViewSource.GetDefaultView(_kaarten);
        // The groups appear in the order of their first card, which LoadToDos sorts by
        // GroepSorteerIndex.
        ToDosView.GroupDescriptions.Add(new PropertyGroupDescription("ToDo.Groep"));
        LoadToDos();
    }

    public void Receive(ToDoOpgeslagenMessage message)
    {
        LoadToDos();
    }

    private void LoadToDos()
    {
        _kaarten.Clear();
        using var context = _contextFactory.CreateDbContext();
        // Untracked, so the assignee's to-do collections hold no other loaded to-dos that a later
        // Attach would follow and set back to their loaded keys.
        var toDos = context.ToDos.AsNoTracking()
            .Include(t => t.ToegewezenAan)
            .ToList()
            .OrderBy(t => t.GroepSorteerIndex)
            .ThenBy(t => t.Deadline);

        // Sorting happens in memory after ToList, so GroepSorteerIndex is read on loaded entities;
        // an overdue to-do (index 1) thus precedes one due today (index 2) whatever their
        // deadlines, and the deadline only orders cards within a group.
        foreach (var toDo in toDos)
        {
            var kaart = new ToDoCardViewModel(toDo);
            kaart.ToggleStatusRequested += ToggleStatus;
            _kaarten.Add(kaart);
        }
    }

    [RelayCommand]
    private void NieuweToDo()
    {
        if (!_sessionManager.EnsureUserIsLoggedIn())
        {
            return;
        }
        // Starts a new, unsaved to-do with an empty description for the edit dialog.
        _dialogService.ShowToDoEditDialog(new ToDo { Taakomschrijving = "" });
    }

    [RelayCommand]
    private void OpenToDo(ToDo? toDo)
    {
        if (toDo is null || !_sessionManager.EnsureUserIsLoggedIn())
        {
            return;
        }
        _dialogService.ShowToDoEditDialog(toDo);
    }

    /// <summary>
    /// Completes an open to-do for the current user, or reopens a completed one.
    /// </summary>
    private void ToggleStatus(ToDo toDo)
    {
        if (!_sessionManager.EnsureUserIsLoggedIn())
        {
            return;
        }

        // Completing stamps the UTC time and the current user, reopening clears both, and either
        // way LaatstGewijzigdOp is updated.
        if (toDo.Status == ToDoStatus.Voltooid)
        {
            toDo.Status = ToDoStatus.Openstaand;
            toDo.VoltooidOp = null;
            toDo.VoltooidDoorId = null;
        }
        else
        {
            toDo.Status = ToDoStatus.Voltooid;
            toDo.VoltooidOp = DateTime.UtcNow;
            toDo.VoltooidDoorId = _sessionManager.CurrentUser.GebruikerId;
        }
        toDo.LaatstGewijzigdOp = DateTime.UtcNow;

        using (var db = _contextFactory.CreateDbContext())
        {
            // Attach plus Modified makes SaveChanges write every column of the untracked to-do,
            // including ToegewezenAanId as it was loaded.
            db.ToDos.Attach(toDo);
            db.Entry(toDo).State = EntityState.Modified;
            db.SaveChanges();
        }

        Log.Information("Gebruiker {GebruikerId} heeft ToDo (ID: {ToDoId}) op {Status} gezet",
            _sessionManager.CurrentUser.GebruikerId, toDo.ToDoId, toDo.Status);
        // Reloading moves the card to its new group, for example a completed to-do into "Recent
        // Voltooid" at the end.
        LoadToDos();
    }
}

/*
 * Keeps a list of notes loaded from the database and exposes it to the UI as a view grouped by
 * category name. Each load pulls every note with its author and category, newest first, into one
 * collection that the view wraps. A save message from the messenger triggers a fresh load. Both
 * commands open the same edit dialog, either for an existing note or a blank one, and only for a
 * logged-in user.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Messages.Notities;
using SolveLin.WPF.Services;
using Microsoft.EntityFrameworkCore;

namespace SolveLin.WPF.ViewModels;

public partial class NotitiesViewModel : ObservableObject, IRecipient<NotitieOpgeslagenMessage>
{
    public ICollectionView NotitiesView { get;  }

    private readonly IDialogService _dialogService;
    private readonly SessionManager _sessionManager;
    private readonly IMessenger _messenger;
    private readonly INexusDbContextFactory _contextFactory;
    
    /// <summary>
    /// The view wraps this collection, so clearing it and adding to it update the bound UI
    /// directly.
    /// </summary>
    private readonly ObservableCollection<Notitie> _alleNotities = [];

    public NotitiesViewModel(IDialogService dialogService, SessionManager sessionManager, IMessenger messenger, INexusDbContextFactory contextFactory)
    {
        _dialogService = dialogService;
        _sessionManager = sessionManager;
        _messenger = messenger;
        _messenger.Register<NotitieOpgeslagenMessage>(this);
        _contextFactory = contextFactory;

        NotitiesView = CollectionViewSource.GetDefaultView(_alleNotities);
        
        NotitiesView.GroupDescriptions.Add(new PropertyGroupDescription("Categorie.Naam"));
        LoadNotities();
    }

    public void Receive(NotitieOpgeslagenMessage message)
    {
        LoadNotities(); // Herlaad de lijst als een notitie is opgeslagen
    }

    private void LoadNotities()
    {
        // Clearing first makes each reload replace the list instead of appending duplicates.
        _alleNotities.Clear();
        // A new context is made for each load and is disposed when the method returns.
        using var context = _contextFactory.CreateDbContext();
        var notities = context.Notities
            .Include(n => n.Auteur) // Belangrijk: laad de auteur-informatie mee!
            .Include(n=>n.Categorie)
            .OrderByDescending(n => n.PublicatieDatum ?? n.AanmaakDatum)
            .ToList();

        foreach (var notitie in notities)
        {
            _alleNotities.Add(notitie);
        }
    }

    [RelayCommand]
    private void OpenEditNotitieDialog(Notitie? notitie) 
    {
        // A null argument means no note was passed, so the command does nothing; the login check
        // runs only for a non-null note.
        if (notitie is null || !_sessionManager.EnsureUserIsLoggedIn())
        {
            return;
        }
        _dialogService.ShowNotitieEditDialog(notitie);
    }

    [RelayCommand]
    private void OpenNieuweNotitieDialog() 
    {
        if (!_sessionManager.EnsureUserIsLoggedIn())
        {
            return;
        }
        // A blank note goes through the same dialog that edits existing notes.
        var nieuweNotitie = new Notitie { Inhoud = "" };
        _dialogService.ShowNotitieEditDialog(nieuweNotitie);
    }
}

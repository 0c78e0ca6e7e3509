/*
 * Opens the program's dialogs by pairing a new view model with a new view in a modal window owned
 * by the main window; the caller reads the outcome from the view model once the modal call
 * returns. Edit dialogs receive the session, messenger, this service and the context factory so
 * their view models can save, show further dialogs and notify other screens.
 */
using System.Windows;
using CommunityToolkit.Mvvm.Messaging;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.ViewModels;
using SolveLin.WPF.Views;

namespace SolveLin.WPF.Services;

public class DialogService : IDialogService
{
    private readonly SessionManager _sessionManager;
    private readonly IMessenger _messenger;
    private readonly INexusDbContextFactory _contextFactory;

    public DialogService(SessionManager sessionManager, IMessenger messenger, INexusDbContextFactory contextFactory)
    {
        _sessionManager = sessionManager;
        _messenger = messenger;
        _contextFactory = contextFactory;
    }

    public Gebruiker? ShowLoginDialog()
    {
        var viewModel = new LoginViewModel(_contextFactory);
        // IngelogdeGebruiker is only set on a correct PIN, so a cancelled or otherwise closed
        // dialog returns null.
        ShowDialog(viewModel, new LoginView(), "Inloggen", () => viewModel.DialogGesloten);
        return viewModel.IngelogdeGebruiker;
    }

    public void ShowInfoDialog(string title, string message)
    {
        // A plain message box, with no view model behind it.
        MessageBox.Show(message, title);
    }

    public bool ShowConfirmationDialog(string title, string message)
    {
        var viewModel = new ConfirmationDialogViewModel(title, message);
        ShowDialog(viewModel, new ConfirmationDialogView(), title, () => viewModel.DialogGesloten);
        return viewModel.Bevestigd;
    }

    public void ShowNotitieEditDialog(Notitie notitie)
    {
        var viewModel = new NotitieEditViewModel(notitie, _sessionManager, _messenger, this, _contextFactory);
        ShowDialog(viewModel, new NotitieEditView(), viewModel.Title, () => viewModel.DialogGesloten);
    }

    public void ShowToDoEditDialog(ToDo toDo)
    {
        var viewModel = new ToDoEditViewModel(toDo, _sessionManager, _messenger, this, _contextFactory);
        ShowDialog(viewModel, new ToDoEditView(), viewModel.Title, () => viewModel.DialogGesloten);
    }

    /// <summary>
    /// Shows the view modally over the main window and closes it once the view model reports
    /// DialogGesloten.
    /// </summary>
    private static void ShowDialog(System.ComponentModel.INotifyPropertyChanged viewModel, FrameworkElement view, string title, Func<bool> isGesloten)
    {
        var window = new Window
        {
            Title = title,
            Content = view,
            DataContext = viewModel,
            Owner = Application.Current.MainWindow,
            SizeToContent = SizeToContent.WidthAndHeight,
            WindowStartupLocation = WindowStartupLocation.CenterOwner
        };
        // Hooked before ShowDialog because that call blocks until the window closes; every
        // property change re-checks the close flag, and the closure keeps this window paired with
        // its view model.
        viewModel.PropertyChanged += (_, _) =>
        {
            if (isGesloten())
            {
                window.Close();
            }
        };
        window.ShowDialog();
    }
}

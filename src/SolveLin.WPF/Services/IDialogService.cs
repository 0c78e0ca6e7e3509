using SolveLin.Core.Entities;

namespace SolveLin.WPF.Services;

public interface IDialogService
{
    /// <summary>
    /// Returns the user whose PIN was checked, or null when the dialog is cancelled.
    /// </summary>
    Gebruiker? ShowLoginDialog();

    void ShowInfoDialog(string title, string message);

    bool ShowConfirmationDialog(string title, string message);

    void ShowNotitieEditDialog(Notitie notitie);

    void ShowToDoEditDialog(ToDo toDo);
}

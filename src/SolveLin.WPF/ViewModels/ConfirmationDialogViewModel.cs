/*
 * Holds the title and message for a yes/no dialog and records the answer. Each generated command
 * sets Bevestigd to the choice first and then sets DialogGesloten.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SolveLin.WPF.ViewModels
{
    public partial class ConfirmationDialogViewModel : ObservableObject
    {
        [ObservableProperty]
        private string _title;

        [ObservableProperty]
        private string _message;

        [ObservableProperty]
        private bool _dialogGesloten;

        public bool Bevestigd { get; private set; }

        public ConfirmationDialogViewModel(string title, string message)
        {
            _title = title;
            _message = message;
        }

        [RelayCommand]
        private void Bevestigen()
        {
            Bevestigd = true;
            // Bevestigd is set before this line, so any code reacting to the DialogGesloten change
            // already reads the final answer.
            DialogGesloten = true;
        }

        [RelayCommand]
        private void Annuleren()
        {
            Bevestigd = false;
            DialogGesloten = true;
        }
    }
}

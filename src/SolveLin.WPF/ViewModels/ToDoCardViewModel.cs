using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SolveLin.Core.Entities;
using System;

namespace SolveLin.WPF.ViewModels
{
    public partial class ToDoCardViewModel : ObservableObject
    {
        public ToDo ToDo { get; }

        /// <summary>
        /// Event om de status-update van de ToDo af te handelen.
        /// </summary>
        public event Action<ToDo> ToggleStatusRequested;

        public ToDoCardViewModel(ToDo toDo)
        {
            ToDo = toDo;
        }

        /// <summary>
        /// The completion time is converted to local time and formatted like 05/03 14:20; with no
        /// completion time the value is null.
        /// </summary>
        public string VoltooidOpLokaal => ToDo.VoltooidOp is DateTime dt
            ? dt.ToLocalTime().ToString("dd/MM HH:mm")
            : null;

        [RelayCommand]
        private void ToggleStatus()
        {
            // With no subscriber the command does nothing.
            ToggleStatusRequested?.Invoke(ToDo);
        }
    }
}

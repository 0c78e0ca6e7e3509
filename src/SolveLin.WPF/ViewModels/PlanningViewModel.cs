using CommunityToolkit.Mvvm.ComponentModel;

namespace SolveLin.WPF.ViewModels
{
    /// <summary>
    /// ViewModel voor de PlanningView.
    /// </summary>
    public class PlanningViewModel : ObservableObject
    {
    }
}

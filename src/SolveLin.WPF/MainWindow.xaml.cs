/*
 * Window code-behind: the window binds to the session itself, while each named screen control gets
 * the view model injected for it, so all screens share the singletons built at startup. Uitloggen
 * ends the session through SessionManager.
 */
using System.Windows;
using SolveLin.WPF.Services;
using SolveLin.WPF.ViewModels;

namespace SolveLin.WPF;

public partial class MainWindow : Window
{
    private readonly SessionManager _sessionManager;

    /// <summary>
    /// Shows who is logged in; each screen gets its own view model.
    /// </summary>
    public MainWindow(SessionManager sessionManager, VandaagViewModel vandaag, ToDosViewModel toDos, NotitiesViewModel notities,
        PlanningViewModel planning, ZiekteRegistratieViewModel ziekteRegistratie)
    {
        InitializeComponent();
        _sessionManager = sessionManager;
        DataContext = sessionManager;
        Vandaag.DataContext = vandaag;
        ToDos.DataContext = toDos;
        Notities.DataContext = notities;
        Planning.DataContext = planning;
        ZiekteRegistratie.DataContext = ziekteRegistratie;
    }

    private void Uitloggen_Click(object sender, RoutedEventArgs e)
    {
        _sessionManager.Logout();
    }
}

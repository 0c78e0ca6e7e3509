/*
 * Code-behind for the login dialog view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SolveLin.WPF.Views;

public partial class LoginView : UserControl
{
    public LoginView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind for the confirmation dialog view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SolveLin.WPF.Views;

public partial class ConfirmationDialogView : UserControl
{
    public ConfirmationDialogView()
    {
        InitializeComponent();
    }
}

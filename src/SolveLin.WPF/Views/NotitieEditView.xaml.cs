/*
 * Code-behind for the note edit view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SolveLin.WPF.Views;

public partial class NotitieEditView : UserControl
{
    public NotitieEditView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind for the notes screen view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SolveLin.WPF.Views;

public partial class NotitiesView : UserControl
{
    public NotitiesView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind that only loads the XAML layout of ZiekteRegistratieView.
 */
using System.Windows.Controls;

namespace SolveLin.WPF.Views;

public partial class ZiekteRegistratieView : UserControl
{
    public ZiekteRegistratieView()
    {
        InitializeComponent();
    }
}

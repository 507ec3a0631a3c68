/*
 * Only loads its XAML layout; the class adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class GridPaigutus : UserControl
    {
        public GridPaigutus()
        {
            InitializeComponent();
        }
    }
}

/*
 * On a button click, greets the user in a message box by joining "Tere, " with whatever the name
 * box holds, even if empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class GridJaStack : UserControl
    {
        public GridJaStack()
        {
            InitializeComponent();
        }

        private void nupp1_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Tere, "+ txteesnimi.Text);
        }
    }
}

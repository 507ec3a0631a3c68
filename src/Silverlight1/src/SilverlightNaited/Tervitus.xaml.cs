/*
 * Shows a fixed greeting in a message box each time the button is clicked; the page has no other
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class Tervitus : UserControl
    {
        public Tervitus()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Tere!");
        }
    }
}

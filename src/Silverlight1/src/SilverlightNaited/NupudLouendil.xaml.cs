/*
 * On a button click, converts the inches typed into a text box to centimetres without rounding: 2
 * becomes 5.08.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class NupudLouendil : UserControl
    {
        public NupudLouendil()
        {
            InitializeComponent();
        }

        private void nupp1_Click(object sender, RoutedEventArgs e)
        {
            double sentimeetrid = Convert.ToDouble(txttollid.Text) * 2.54;
            plokk1.Text = sentimeetrid.ToString();
        }
    }
}

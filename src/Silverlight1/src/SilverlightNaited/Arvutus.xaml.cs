/*
 * On a button click, converts centimetres typed in one text box to inches, rounded to two places:
 * 10 gives 3.94.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class Arvutus : UserControl
    {
        public Arvutus()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            txtTollid.Text = Math.Round((Convert.ToDouble(txtSentimeetrid.Text) / 2.54), 2).ToString();
        }
    }
}

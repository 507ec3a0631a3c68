/*
 * Builds a three-by-three keypad of buttons labelled 1 to 9 on the canvas, and each click appends
 * the clicked button's label to a text block.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class NuppudeLoomine : UserControl
    {
        public NuppudeLoomine()
        {
            InitializeComponent();
            int x = 0;
            int y = 100;
            for (int i = 1; i<= 9; i++)
            {
                Button nupp = new Button();
                nupp.Content = i.ToString();
                Canvas.SetLeft(nupp, x);
                Canvas.SetTop(nupp, y);
                juur.Children.Add(nupp);
                nupp.Click += new RoutedEventHandler(numbrinupp_Click);
                x = x + 20;
                // After every third button the column resets and the row drops 30 pixels: buttons
                // 1–3 sit at y 100, 4–6 at 130 and 7–9 at 160, each 20 pixels apart.
                if ((i%3) == 0)
                {
                    x = 0;
                    y = y + 30;
                }

            }
        }

        private void numbrinupp_Click(Object sender, RoutedEventArgs e)
        {
            plokk1.Text = plokk1.Text + (sender as Button).Content;
        }
    }
}

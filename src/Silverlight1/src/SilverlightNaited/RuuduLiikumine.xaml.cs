/*
 * Slides the shape ruut1 rightward across the canvas by moving it one pixel every 100
 * milliseconds, about ten pixels a second.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace SilverlightNaited
{
    public partial class RuuduLiikumine : UserControl
    {
        /// <summary>
        /// Left offset kept between ticks; it only grows.
        /// </summary>
        int x = 0;

        public RuuduLiikumine()
        {
            InitializeComponent();
            DispatcherTimer ajastin = new DispatcherTimer();
            ajastin.Interval = new TimeSpan(0, 0, 0, 0, 100);
            ajastin.Tick += new EventHandler(tiks);
            ajastin.Start();
        }

        public void tiks(Object saatja, EventArgs e)
        {
            x = x + 1;
            Canvas.SetLeft(ruut1, x);
        }
    }
}

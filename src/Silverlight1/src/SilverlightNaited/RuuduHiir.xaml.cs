/*
 * Each left click on the layout root adds a 20-by-20 red square at the pointer, and clicking an
 * added square turns it green.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace SilverlightNaited
{
    public partial class RuuduHiir : UserControl
    {
        public RuuduHiir()
        {
            InitializeComponent();
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Rectangle rect = new Rectangle();
            rect.Fill = new SolidColorBrush(Colors.Red);
            rect.Width = 20;
            rect.Height = 20;
            // The pointer position relative to the canvas becomes the square's top-left corner, so
            // the square extends right and down from the click.
            Canvas.SetLeft(rect, e.GetPosition(juur).X);
            Canvas.SetTop(rect, e.GetPosition(juur).Y);
            juur.Children.Add(rect);
            rect.MouseLeftButtonDown += new MouseButtonEventHandler(hiir_alla);
        }

        private void hiir_alla(Object saatja, MouseButtonEventArgs e)
        {
            (saatja as Rectangle).Fill = new SolidColorBrush(Colors.Green);
        }
    }
}

/*
 * Renders a stacked area chart of random values off screen and saves it as a PNG where the user
 * chooses. Button_Click asks for a file and hands its stream to SaveImage, which builds the chart,
 * lays it out itself, exports it and closes the stream.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Microsoft.Win32;
using System.IO;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The fixed seed repeats the same values on each run; each export continues the sequence,
        /// so later images in one session differ.
        /// </summary>
        private Random rand = new Random(123456);

        public MainWindow()
        {
            InitializeComponent();
        }
        private void SaveImage(Stream stream)
        {

            RadChart chart = new RadChart();
            chart.BeginInit();

            chart.Width = 1115;
            chart.Height = 400;
            chart.UseDefaultLayout = false;
            ChartArea area = new ChartArea();
            area.EnableAnimations = false;
            // Twelve series of ten points each, with values from 100 to 399, since the upper bound
            // of Next is exclusive.
            for (int j = 0; j < 12; j++)
            {
                var series = new DataSeries();
                series.Definition = new StackedAreaSeriesDefinition() { ShowPointMarks = false, ShowItemLabels = false };
                for (int i = 0; i < 10; i++)
                {
                    series.Add(new DataPoint(rand.Next(100, 400)));
                }
                area.DataSeries.Add(series);
            }

            chart.Content = area;
            chart.EndInit();
            // The chart is never shown in a window, so Measure and Arrange give it its size and
            // layout before the export.
            chart.Measure(new Size(chart.Width, chart.Height));
            chart.Arrange(new Rect(new Point(0, 0), chart.DesiredSize));
            chart.ExportToImage(stream, new PngBitmapEncoder());
            stream.Close();

        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "*.png";
            saveFileDialog.Filter = "PNG Image (*.png)|*.png";
            if (saveFileDialog.ShowDialog().Value)
            {
                SaveImage(saveFileDialog.OpenFile());
            }
        }
    }

}

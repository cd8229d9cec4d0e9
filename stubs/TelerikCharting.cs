// Stand-in for the charting part of Telerik UI for WPF, which no package registry here serves.
// It holds only the members that src/MainWindow.xaml.cs calls: it draws the series as stacked
// areas and exports the chart through the encoder that it is handed. Replace it with a reference
// to the real Telerik assemblies where one has them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : ContentControl
    {
        public bool UseDefaultLayout { get; set; }

        /// <summary>
        /// Renders the chart at its arranged size into the encoder and saves that into the stream,
        /// which stays open.
        /// </summary>
        public void ExportToImage(Stream stream, BitmapEncoder encoder)
        {
            var bitmap = new RenderTargetBitmap((int)RenderSize.Width, (int)RenderSize.Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(stream);
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartArea : FrameworkElement
    {
        public bool EnableAnimations { get; set; }

        public Collection<DataSeries> DataSeries { get; } = new Collection<DataSeries>();

        /// <summary>
        /// Fills each series as the band between the sum of the series before it and the sum
        /// including it, scaled so that the highest total reaches the top.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var below = new double[DataSeries.Max(s => s.Count)];
            var totals = new double[below.Length];
            foreach (var series in DataSeries)
                for (int i = 0; i < series.Count; i++)
                    totals[i] += series[i].Value;
            double scale = ActualHeight / totals.Max();
            for (int j = 0; j < DataSeries.Count; j++)
            {
                var series = DataSeries[j];
                var points = new List<Point>();
                for (int i = 0; i < series.Count; i++)
                    points.Add(new Point(i * ActualWidth / (series.Count - 1), ActualHeight - (below[i] + series[i].Value) * scale));
                for (int i = series.Count - 1; i >= 0; i--)
                {
                    points.Add(new Point(i * ActualWidth / (series.Count - 1), ActualHeight - below[i] * scale));
                    below[i] += series[i].Value;
                }
                var geometry = new StreamGeometry();
                using (var context = geometry.Open())
                {
                    context.BeginFigure(points[0], true, true);
                    context.PolyLineTo(points.Skip(1).ToList(), false, false);
                }
                var fill = new SolidColorBrush(Color.FromRgb((byte)(255 - j * 20), (byte)(60 + j * 15), (byte)(j * 97 % 256)));
                drawingContext.DrawGeometry(fill, null, geometry);
            }
        }
    }

    public class DataSeries : Collection<DataPoint>
    {
        public StackedAreaSeriesDefinition Definition { get; set; }
    }

    public class StackedAreaSeriesDefinition
    {
        public bool ShowPointMarks { get; set; }

        public bool ShowItemLabels { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }
}

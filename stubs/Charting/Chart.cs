// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose mono build is an
// empty shell (ChartAreas.Add throws NotImplementedException). It holds only the members that
// scope.cs and FormatterLTSpice.cs call, and paints each enabled series as a plain line: points by
// their index, the primary and the secondary axis each scaled to their own series.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Holds only Line, whereas the library's SeriesChartType has many chart kinds; OnPaint below
    /// never reads ChartType.
    /// </summary>
    public enum SeriesChartType { Line }

    public enum AxisType { Primary, Secondary }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class LegendCollection : Collection<Legend> { }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Action Changed;

        /// <summary>
        /// Adds a point with the given Y value; its XValue stays 0 and it is drawn at its index.
        /// </summary>
        public DataPoint AddY(double yValue)
        {
            DataPoint point = new DataPoint();
            point.YValues = new double[] { yValue };
            Add(point);
            return point;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class Series
    {
        private bool enabled = true;
        private AxisType yAxisType = AxisType.Primary;

        public Series()
        {
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public object Tag { get; set; }
        public DataPointCollection Points { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Points.Changed?.Invoke(); }
        }

        public AxisType YAxisType
        {
            get { return yAxisType; }
            set { yAxisType = value; Points.Changed?.Invoke(); }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Action Changed;

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Changed = Changed;
            Changed?.Invoke();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection();
            Legends = new LegendCollection();
            Series = new SeriesCollection();
            Series.Changed = Invalidate;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public LegendCollection Legends { get; private set; }
        public SeriesCollection Series { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Unlike the library chart, this draws no axes, labels, grid lines or legend, ignores
        /// ChartAreas, Legends and each point's XValue, and places points by their index. Each axis
        /// spans the minimum to maximum of its own enabled series, widened to 1 below and above a
        /// flat value, and series with fewer than two points are not drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = new Rectangle(10, 10, Width - 20, Height - 20);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            e.Graphics.DrawRectangle(Pens.Gray, plot);

            foreach (AxisType axis in new[] { AxisType.Primary, AxisType.Secondary })
            {
                List<Series> onAxis = new List<Series>();
                int count = 0;
                double min = double.MaxValue, max = double.MinValue;
                foreach (Series s in Series)
                {
                    if (!s.Enabled || s.YAxisType != axis || s.Points.Count == 0)
                        continue;
                    onAxis.Add(s);
                    count = Math.Max(count, s.Points.Count);
                    foreach (DataPoint p in s.Points)
                    {
                        min = Math.Min(min, p.YValues[0]);
                        max = Math.Max(max, p.YValues[0]);
                    }
                }
                if (max <= min)
                {
                    max = min + 1;
                    min -= 1;
                }

                foreach (Series s in onAxis)
                {
                    if (s.Points.Count < 2)
                        continue;
                    PointF[] line = new PointF[s.Points.Count];
                    for (int i = 0; i < line.Length; i++)
                    {
                        float x = plot.Left + plot.Width * i / (float)Math.Max(1, count - 1);
                        float y = plot.Bottom - (float)((s.Points[i].YValues[0] - min) / (max - min) * plot.Height);
                        line[i] = new PointF(x, y);
                    }
                    using (Pen pen = new Pen(palette[Series.IndexOf(s) % palette.Length]))
                    {
                        e.Graphics.DrawLines(pen, line);
                    }
                }
            }
        }
    }
}

// Stand-in for System.Windows.Forms.DataVisualization.Charting's Chart, a renderer: Mono's copy
// throws NotImplementedException at ChartAreas.Add. It holds only the members that the main form
// uses and paints each series as a plain line.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        FastLine,
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The Y values of a series; every change repaints the chart that owns it.
    /// </summary>
    public class DataPointCollection
    {
        internal readonly List<double> m_Values = new List<double>();
        internal Control m_Owner;

        public int Count
        {
            get { return m_Values.Count; }
        }

        public void Add(double value)
        {
            m_Values.Add(value);
            m_Owner?.Invalidate();
        }

        public void Clear()
        {
            m_Values.Clear();
            m_Owner?.Invalidate();
        }
    }

    public class Series
    {
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public string Name { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>
    /// Series are found by name, and each one added is tied to the chart so that it repaints.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart m_Chart;

        internal SeriesCollection(Chart chart)
        {
            m_Chart = chart;
        }

        public Series this[string name]
        {
            get { return this.First(o => o.Name == name); }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.m_Owner = m_Chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Points run left to right, scaled to the height between the lowest and highest point.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Series series in Series)
            {
                List<double> values = series.Points.m_Values;
                if (values.Count < 2)
                {
                    continue;
                }
                double min = values.Min();
                double range = Math.Max(values.Max() - min, double.Epsilon);
                PointF[] points = new PointF[values.Count];
                for (int i = 0; i < values.Count; i++)
                {
                    points[i] = new PointF(
                        (float)i * (Width - 1) / (values.Count - 1),
                        (float)((Height - 1) * (1 - (values[i] - min) / range)));
                }
                e.Graphics.DrawLines(Pens.Blue, points);
            }
        }
    }
}

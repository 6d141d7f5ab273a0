// Stand-in for the Visifire charting library (a third-party WPF chart renderer that no
// registry serves): it holds the chart's settings that the program sets and draws nothing.
// Only the members that WPFVisifireChartsTest uses are here.
using System.Collections.Generic;
using System.Windows.Controls;

namespace Visifire.Charts
{
    public enum RenderAs { StackedColumn, Pie, Spline, Line }

    public enum IntervalTypes { Months }

    public enum ChartValueTypes { DateTime }

    /// <summary>
    /// This stub draws nothing, unlike Visifire's Chart, which renders its titles, axes and series.
    /// </summary>
    public class Chart : Control
    {
        public bool ToolBarEnabled { get; set; }
        public bool ScrollingEnabled { get; set; }
        public bool View3D { get; set; }
        public bool AnimationEnabled { get; set; }
        public string Theme { get; set; }
        public List<Title> Titles { get; } = new List<Title>();
        public List<Axis> AxesX { get; } = new List<Axis>();
        public List<Axis> AxesY { get; } = new List<Axis>();
        public List<DataSeries> Series { get; } = new List<DataSeries>();
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class Axis
    {
        public object Title { get; set; }
        public double? AxisMinimum { get; set; }
        public double? Interval { get; set; }
        public string Suffix { get; set; }
        public string ValueFormatString { get; set; }
        public IntervalTypes IntervalType { get; set; }
        public AxisLabels AxisLabels { get; set; }
    }

    public class AxisLabels
    {
        public bool? Enabled { get; set; }
        public double? Angle { get; set; }
    }

    public class DataSeries
    {
        public string LegendText { get; set; }
        public RenderAs RenderAs { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public List<DataPoint> DataPoints { get; } = new List<DataPoint>();
    }

    public class DataPoint
    {
        public string AxisXLabel { get; set; }
        public string LegendText { get; set; }
        public object XValue { get; set; }
        public double YValue { get; set; }
        public double? MarkerSize { get; set; }
    }
}

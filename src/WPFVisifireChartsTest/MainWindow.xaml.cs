/*
 * A WPF window that redraws four Visifire charts every three seconds. A thread-pool timer calls
 * Generate, which queues the real work onto the window's dispatcher. Each refresh refills the view
 * model's Data with 30 random values, then empties panels mainCV1 to mainCV4 and puts one freshly
 * built chart in each. The column and pie charts share one fixed list of fruit labels and values.
 * The spline chart plots two twelve-month series, and the line chart copies the current contents
 * of Data. MainWindowViewModel owns that collection, and each Value announces changes to its label
 * and number.
 */
using HXM.NET.CommonHelper.UIBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;

namespace WPFVisifireChartsTest
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holding the System.Threading.Timer in a field keeps it reachable, so it is not
        /// garbage-collected and goes on firing.
        /// </summary>
        Timer timer = null;

        MainWindowViewModel mainWindowViewModel = null;

        /// <summary>
        /// Reused for every generated point, but each loop pass assigns a new instance, so the
        /// collection never holds the same object twice.
        /// </summary>
        MainWindowViewModel.Value value = null;

        List<KeyValuePair<string, int>> strList = null;

        /// <summary>
        /// Paired by index with strListy: entry i here is the axis label for entry i there, so both
        /// lists must be the same length.
        /// </summary>
        List<string> strListx = new List<string> { "苹果", "樱桃", "菠萝", "香蕉", "榴莲", "葡萄", "桃子", "猕猴桃" };

        List<string> strListy = new List<string> { "13", "75", "60", "38", "97", "22", "39", "80" };

        /// <summary>
        /// Twelve month starts. CreateChartSpline loops over this count, so cherry and pineapple
        /// each need at least twelve entries.
        /// </summary>
        List<DateTime> LsTime = new List<DateTime> { new DateTime(2012,1,1),new DateTime(2012,2,1),new DateTime(2012,3,1),new DateTime(2012,4,1),
            new DateTime(2012,5,1),new DateTime(2012,6,1),new DateTime(2012,7,1),new DateTime(2012,8,1),
            new DateTime(2012,9,1),new DateTime(2012,10,1),new DateTime(2012,11,1),new DateTime(2012,12,1)};

        List<string> cherry = new List<string> { "33", "75", "60", "98", "67", "88", "39", "45", "13", "22", "45", "80" };

        List<string> pineapple = new List<string> { "13", "34", "38", "12", "45", "76", "36", "80", "97", "22", "76", "39" };

        public MainWindow()
        {
            InitializeComponent();

            mainWindowViewModel = new MainWindowViewModel();
            this.DataContext = mainWindowViewModel;

            // The first callback fires after 3000 ms and then repeats every 3000 ms. Generate does
            // not read the state argument passed here.
            timer = new Timer(Generate, this, 3000, 3000);
        }

        private void Generate(object state)
        {
            // Timer callbacks run off the UI thread, and WPF elements and the bound collection
            // must be changed on the dispatcher thread, so the whole refresh is queued here.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                //数据源更新
                mainWindowViewModel.Data.Clear();

                // A new Random is created on every refresh, seeded from the clock. Each value
                // falls between 0 and 99, because the upper bound is exclusive.
                Random rand = new Random();
                for (int i = 0; i < 30; i++)
                {
                    value = new MainWindowViewModel.Value();
                    value.YValue = rand.Next(0, 100);
                    // All 30 points get the same label, today's short date in the current culture.
                    value.Label = DateTime.Now.ToShortDateString();
                    mainWindowViewModel.Data.Add(value);
                }

                // Each Create method adds a new chart without removing the old one. Clearing first
                // stops charts from piling up on every tick.
                mainCV1.Children.Clear();
                CreateChartColumn("11月份水果销量", strListx, strListy);

 
                mainCV2.Children.Clear();
                CreateChartPie("11月份水果销量", strListx, strListy);


                mainCV3.Children.Clear();
                CreateChartSpline("2013年樱桃、菠萝销量", LsTime, cherry, pineapple);

                //数据绑定
                mainCV4.Children.Clear();
                ShowBar(mainWindowViewModel.Data);

            }), null);
        }

        /// <summary>
        /// 柱状图
        /// </summary>
        public void CreateChartColumn(string name, List<string> valuex, List<string> valuey)
        {
            // Each x label becomes one data point, with its y string parsed by double.Parse. A
            // short valuey list throws ArgumentOutOfRangeException, and a non-numeric entry throws
            // FormatException.
            var chart = new Chart();
            chart.Width = 500;
            chart.Height = 300;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = true;

            var title = new Title { Text = name };
            chart.Titles.Add(title);

            var axisY = new Axis();
            // Pins the y axis at zero, so bar heights are measured from zero, and appends the
            // suffix to each axis value.
            axisY.AxisMinimum = 0;
            axisY.Suffix = "斤";
            chart.AxesY.Add(axisY);

            var series = new Visifire.Charts.DataSeries();
            series.LegendText = "哈哈";
            series.RenderAs = RenderAs.StackedColumn;
            DataPoint dataPoint;
            for (int i = 0; i < valuex.Count; i++)
            {
                dataPoint = new DataPoint();
                dataPoint.AxisXLabel = valuex[i];
                dataPoint.YValue = double.Parse(valuey[i]);
                series.DataPoints.Add(dataPoint);
            }
            chart.Series.Add(series);

            // The chart always goes into mainCV1, whatever data the caller passed.
            this.mainCV1.Children.Add(chart);
        }

        public void CreateChartPie(string name, List<string> valuex, List<string> valuey)
        {
            var chart = new Chart();
            chart.Width = 500;
            chart.Height = 300;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = true;

            var title = new Title { Text = name };
            chart.Titles.Add(title);

            Visifire.Charts.DataSeries series = new Visifire.Charts.DataSeries();
            series.RenderAs = RenderAs.Pie;
            DataPoint dataPoint;
            for (int i = 0; i < valuex.Count; i++)
            {
                dataPoint = new DataPoint();
                dataPoint.AxisXLabel = valuex[i];
                // Legend entries are the label prefixed with "##", for example "##苹果", while the
                // slice keeps the plain label.
                dataPoint.LegendText = "##" + valuex[i];
                dataPoint.YValue = double.Parse(valuey[i]);
                series.DataPoints.Add(dataPoint);
            }
            chart.Series.Add(series);

            this.mainCV2.Children.Add(chart);
        }

        /// <summary>
        /// 曲线图
        /// </summary>
        public void CreateChartSpline(string name, List<DateTime> lsTime, List<string> cherry, List<string> pineapple)
        {
            var chart = new Chart();
            chart.Width = 500;
            chart.Height = 300;
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            chart.View3D = true;

            var title = new Title { Text = name };
            chart.Titles.Add(title);

            var axisX = new Axis();
            // One label per month, formatted "MM月", so March 2012 shows as "03月".
            axisX.IntervalType = IntervalTypes.Months;
            axisX.Interval = 1;
            axisX.ValueFormatString = "MM月";
            chart.AxesX.Add(axisX);

            var axisY = new Axis();
            axisY.AxisMinimum = 0;
            axisY.Suffix = "斤";
            chart.AxesY.Add(axisY);

            var ser1 = new Visifire.Charts.DataSeries();
            ser1.LegendText = "樱桃";
            ser1.RenderAs = RenderAs.Spline;
            // Declaring the x values as DateTime lets the DateTime XValue set below be placed on
            // the month axis.
            ser1.XValueType = ChartValueTypes.DateTime;
            DataPoint dp;
            for (int i = 0; i < lsTime.Count; i++)
            {
                dp = new DataPoint();
                // Both series use the same index i for the date, so cherry[i] and pineapple[i] are
                // plotted at the same month.
                dp.XValue = lsTime[i];
                dp.YValue = double.Parse(cherry[i]);
                dp.MarkerSize = 8;
                ser1.DataPoints.Add(dp);
            }
            chart.Series.Add(ser1);

            var ser2 = new Visifire.Charts.DataSeries();
            ser2.LegendText = "菠萝";
            ser2.RenderAs = RenderAs.Spline;
            ser2.XValueType = ChartValueTypes.DateTime;
            DataPoint pineappleDataPoint;
            for (int i = 0; i < lsTime.Count; i++)
            {
                pineappleDataPoint = new DataPoint();
                pineappleDataPoint.XValue = lsTime[i];
                pineappleDataPoint.YValue = double.Parse(pineapple[i]);
                pineappleDataPoint.MarkerSize = 8; 
                ser2.DataPoints.Add(pineappleDataPoint);
            }
            chart.Series.Add(ser2);

            this.mainCV3.Children.Add(chart);
        }

        /// <summary>
        /// Builds a line-rendered series from a snapshot of Data. Each YValue and label is copied
        /// into a DataPoint, so later changes to Data only appear after the next refresh rebuilds
        /// the chart.
        /// </summary>
        private void ShowBar(ObservableCollection<MainWindowViewModel.Value> Data)
        {
            var chart = new Chart();

            chart.AnimationEnabled = true;
            chart.Theme = "Theme4";
            chart.View3D = true;

            chart.Width = 500;
            chart.Height = 300;
            chart.Margin = new Thickness(5, 5, 5, 5);
            chart.ToolBarEnabled = false;
            chart.ScrollingEnabled = false;
            var title = new Visifire.Charts.Title
            {
                Text = "肉类数据"
            };

            chart.Titles.Add(title);

            // The x labels are turned -45 degrees, and the y labels 45 degrees below, so the
            // labels on each axis are drawn on a slant.
            var axisX = new Visifire.Charts.Axis
            {
                Title = "X轴/肉类",
                AxisLabels = new AxisLabels()
                {
                    Enabled = true,
                    Angle = -45
                }
            };
            chart.AxesX.Add(axisX);

            var axisY = new Visifire.Charts.Axis
            {
                Title = "Y轴/价格",
                AxisLabels = new AxisLabels()
                {
                    Enabled = true,
                    Angle = 45
                }
            };
            chart.AxesY.Add(axisY);

            var series = new Visifire.Charts.DataSeries
            {
                RenderAs = RenderAs.Line,
            };
            Visifire.Charts.DataPoint point;
            for (int i = 0; i < Data.Count; i++)
            {
                point = new Visifire.Charts.DataPoint();
                point.YValue = Data[i].YValue;
                point.AxisXLabel = Data[i].Label;
                series.DataPoints.Add(point);
            }

            chart.Series.Add(series);

            this.mainCV4.Children.Add(chart);
        }
    }

    /// <summary>
    /// The constructor fills Data, so it starts non-null. Its setter raises no notification, so
    /// replacing the whole collection would not be announced to bindings.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        public MainWindowViewModel()
        {
            Data = new ObservableCollection<Value>();
        }

        public ObservableCollection<Value> Data { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public class Value : ViewModelBase
        {
            private double _yValue;

            private string _label;

            public string Label
            {
                get
                {
                    return _label;
                }

                set
                {
                    _label = value;
                    // The notification is raised on every set, even when the new label equals the
                    // old one.
                    RaisePropertyChanged(nameof(Label));
                }
            }

            public double YValue
            {
                get
                {
                    return _yValue;
                }

                set
                {
                    _yValue = value;
                    // As with Label, every assignment raises the change notification for YValue,
                    // whether or not the number changed.
                    RaisePropertyChanged(nameof(YValue));
                }
            }
        }
    }
}

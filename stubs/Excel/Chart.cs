// Stands in for Microsoft Excel's charts (see Workbook.cs): the chart objects of a worksheet, their
// series and axes, kept in memory so that Workbook.SaveAs can write them out.
using System.Collections;
using System.Collections.Generic;
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class ChartObjectsClass : ChartObjects
    {
        private readonly List<ChartObject> listChartObjects = new List<ChartObject>();
        /// <summary>
        /// Left, Top, Width and Height are ignored in this stub, whereas Excel places and sizes the
        /// new chart with them.
        /// </summary>
        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            ChartObject chartObject = new ChartObjectClass();
            listChartObjects.Add(chartObject);
            return chartObject;
        }
        public object _Default(object Index)
        {
            return listChartObjects[Convert.ToInt32(Index) - 1];
        }
        public IEnumerator GetEnumerator()
        {
            return listChartObjects.GetEnumerator();
        }
    }

    public class ChartObjectClass : ChartObject
    {
        public Chart Chart { get; } = new Chart();
    }

    public class Chart
    {
        internal readonly SeriesCollection seriesCollection = new SeriesCollection();
        internal readonly Dictionary<XlAxisType, Axis> axes = new Dictionary<XlAxisType, Axis>();
        public Chart()
        {
            ChartArea = new ChartArea(this);
        }
        public XlChartType ChartType { get; set; }
        public bool HasTitle { get; set; }
        public bool HasLegend { get; set; }
        public Legend Legend { get; } = new LegendClass();
        public PlotArea PlotArea { get; } = new PlotAreaClass();
        public ChartArea ChartArea { get; private set; }
        /// <summary>
        /// AxisGroup is ignored here and each axis type has only one Axis, unlike Excel, which
        /// keeps separate primary and secondary axes.
        /// </summary>
        public dynamic Axes(XlAxisType Type, XlAxisGroup AxisGroup)
        {
            if (!axes.ContainsKey(Type))
                axes[Type] = new Axis();
            return axes[Type];
        }
        /// <summary>
        /// No index gives the collection; a 1-based index gives one series.
        /// </summary>
        public dynamic SeriesCollection(object Index = null)
        {
            if (Index == null)
                return seriesCollection;
            // Only a numeric index works here, while Excel also accepts a series name.
            return seriesCollection[Convert.ToInt32(Index) - 1];
        }
    }

    public class ChartArea
    {
        private readonly Chart excelChart;
        internal ChartArea(Chart chart)
        {
            excelChart = chart;
        }
        /// <summary>
        /// Clears the chart's data: its series.
        /// </summary>
        public void ClearContents()
        {
            excelChart.seriesCollection.Clear();
        }
    }

    public class Axis
    {
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public double MajorUnit { get; set; }
        public bool HasMajorGridlines { get; set; }
    }

    public class SeriesCollection : List<Series>
    {
        /// <summary>
        /// Appends a series at the end of the collection.
        /// </summary>
        public Series NewSeries()
        {
            Series series = new Series();
            Add(series);
            return series;
        }
    }

    public class Series
    {
        public object XValues { get; set; }
        public object Values { get; set; }
        public string Name { get; set; }
        public XlMarkerStyle MarkerStyle { get; set; }
        public Border Border { get; } = new BorderClass();
    }

    public class BorderClass : Border
    {
        public object ColorIndex { get; set; }
        public object LineStyle { get; set; }
    }

    public class LegendClass : Legend
    {
        public XlLegendPosition Position { get; set; }
    }

    public class PlotAreaClass : PlotArea
    {
        public Border Border { get; } = new BorderClass();
    }

    public enum XlChartType
    {
        xlXYScatterLines = 74,
    }

    public enum XlLegendPosition
    {
        xlLegendPositionBottom = -4107,
    }

    public enum XlLineStyle
    {
        xlDot = -4118,
        xlLineStyleNone = -4142,
    }

    public enum XlAxisType
    {
        xlCategory = 1,
        xlValue = 2,
    }

    public enum XlAxisGroup
    {
        xlPrimary = 1,
    }

    public enum XlMarkerStyle
    {
        xlMarkerStyleDiamond = 2,
        xlMarkerStyleNone = -4142,
    }
}

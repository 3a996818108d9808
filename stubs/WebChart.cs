// Stand-in for the WebChart control library: draws the chart as text.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;

namespace WebChart
{
    public enum InteriorType { LinearGradient }
    public enum LegendPosition { Right }

    public struct Style
    {
        public Color Color, ForeColor;
        public int Width;
        public bool Visible;
        public InteriorType Type;
        public Point EndPoint;
        public LegendPosition Position;
        public string Text;
    }

    public class ColumnChart
    {
        public Style Fill, Line, DataLabels;
        public string Legend, DataXValueField, DataYValueField, Points;
        public DataView DataSource;

        public void DataBind()
        {
            foreach (DataRowView row in DataSource)
                Points += "<br>" + row[DataXValueField] + ": " + row[DataYValueField];
        }
    }

    public class ChartControl : Label
    {
        public Style Background, Legend, YAxisFont, XAxisFont, ChartTitle, Border;
        public List<ColumnChart> Charts = new List<ColumnChart>();

        public void RedrawChart()
        {
            Text = ChartTitle.Text;
            foreach (ColumnChart chart in Charts)
                Text += "<br>" + chart.Legend + chart.Points;
        }
    }
}

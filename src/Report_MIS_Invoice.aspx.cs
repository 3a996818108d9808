/*
 * Shows a month-wise invoice column chart for a chosen year to signed-in users. Each page load
 * sends visitors to the login page unless the session holds a user id and a role. Changing the
 * year dropdown calls fnGetData, which runs the sp_MisReports stored procedure through the
 * AccessDB wrapper and binds its first result table to a new column series on chartInvoice.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Report_MIS_Invoice : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblYear;
    protected System.Web.UI.WebControls.DropDownList drpYear;
    protected WebChart.ChartControl chartInvoice;

    /// <summary>
    /// Each page instance gets its own wrapper; fnGetData opens its connection and sets its
    /// parameters.
    /// </summary>
    AccessDB dbobj = new AccessDB();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Session.Count == 0 catches a new or expired session before the individual keys are
        // checked.
        if (Session.Count == 0 || Session["UserId"] == null || Session["UserRole"] == null)
        {
            Response.Redirect("~/frmLogin.aspx");
        }
    }
    private void fnGetData()
    {
        DataSet ds = new DataSet();
        dbobj.dbManager.Open();
        int iParam = 4;
        // This count must match the four AddParameters calls below, indexed 0 to 3.
        dbobj.dbManager.CreateParameters(iParam);
        // The year text becomes January 1 of that year, e.g. "2023" gives "1/1/2023", which is 1
        // January 2023; a non-numeric year makes Convert.ToDateTime throw.
        DateTime todate = Convert.ToDateTime("1/1/" + drpYear.Text);
        dbobj.dbManager.AddParameters(0, "@flag", 4, ParameterDirection.Input);
        dbobj.dbManager.AddParameters(1, "@FromDate", DateTime.Now, ParameterDirection.Input);
        dbobj.dbManager.AddParameters(2, "@ToDate", todate, ParameterDirection.Input);
        dbobj.dbManager.AddParameters(3, "@returnval", "inoutparam", ParameterDirection.Output, 2);
        ds = dbobj.dbManager.ExecuteDataSet(CommandType.StoredProcedure, "sp_MisReports");
        // With no result set, nothing is added to the chart and it is not redrawn.
        if (ds.Tables.Count > 0)
        {           
            WebChart.ColumnChart barGraph = new WebChart.ColumnChart();
            barGraph.Fill.Color = System.Drawing.Color.FromArgb(50, System.Drawing.Color.Red);
            barGraph.Line.Color = System.Drawing.Color.SteelBlue;
            barGraph.Line.Width = 2;
            barGraph.DataLabels.Visible = true;
            barGraph.DataLabels.ForeColor = System.Drawing.Color.Blue;
            barGraph.Legend = "Sample  Vs Month";
            
            // Each row of the first table becomes one column, with MonthName on the x-axis and
            // Quantity as its height.
            barGraph.DataSource = ds.Tables[0].DefaultView;
            barGraph.DataXValueField = "MonthName";
            barGraph.DataYValueField = "Quantity";
            barGraph.DataBind();
            chartInvoice.Background.Color = System.Drawing.Color.FromArgb(75, System.Drawing.Color.SteelBlue);
            chartInvoice.Background.Type = WebChart.InteriorType.LinearGradient;
                
            chartInvoice.Background.ForeColor = System.Drawing.Color.SteelBlue;
            chartInvoice.Background.EndPoint = new System.Drawing.Point(1083, 350);

            chartInvoice.Legend.Position = WebChart.LegendPosition.Right;
            chartInvoice.Legend.Width = 40;

            chartInvoice.YAxisFont.ForeColor = System.Drawing.Color.SteelBlue;
            chartInvoice.XAxisFont.ForeColor = System.Drawing.Color.SteelBlue;

            chartInvoice.ChartTitle.Text = "Month wise Sample Invoice Generated";
            chartInvoice.ChartTitle.ForeColor = System.Drawing.Color.Black;
            chartInvoice.Border.Color = System.Drawing.Color.SteelBlue;
            chartInvoice.BorderStyle = System.Web.UI.WebControls.BorderStyle.Ridge;

            // The series must be bound and added before RedrawChart renders it.
            chartInvoice.Charts.Add(barGraph);          
            chartInvoice.RedrawChart();
        }
    }
    protected void drpYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        fnGetData();
    }
}

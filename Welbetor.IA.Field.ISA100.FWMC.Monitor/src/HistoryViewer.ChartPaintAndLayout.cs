/*
 * Draws a dashed threshold line and label over chart areas after they paint, and keeps tab pages
 * and chart labels laid out when splitters move or panels scroll. chart_PostPaint passes only
 * chart-area paint events to DrawAlertLineAndLabel. That method reads alert values from
 * currentData.HistOverviewInfo through GetAlertValueForChart and converts them to pixel positions.
 * Charts are told apart by comparing references against the form's chart fields. The splitter and
 * scroll handlers repaint tab pages and call SetLabelsPositionByChart. A vertical scroll also
 * rebuilds the series of the chart its panel holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
public partial class HistoryViewer : System.Windows.Forms.Form
{
  /// <summary>
  /// Picks the history item type from the chart instance. For chartPER and chartRSSI it also looks
  /// at the series name: "SecondaryRSSI_2" gives SecondaryRSSI, while "RSSI_SecondaryRSSI" gives
  /// RSSI because the prefix must sit at index 0.
  /// </summary>
  private HistoryItemType GetItemTypeByChart(Chart chart, string seriesName)
    {
      // A chart matching none of the fields returns the enum's default (zero) value.
      HistoryItemType historyItemType = default(HistoryItemType);
      if (chart == this.chartPubLoss)
        historyItemType = HistoryItemType.PublicationLoss;
      else if (chart == this.chartInterval)
        historyItemType = HistoryItemType.Interval;
      else if (chart == this.chartLatency)
        historyItemType = HistoryItemType.Latency;
      else if (chart == this.chartPER)
      {
        if (seriesName.IndexOf("SecondaryPER") == 0)
          historyItemType = HistoryItemType.SecondaryPER;
        else
          historyItemType = HistoryItemType.PER;
      }
      else if (chart == this.chartRSSI)
      {
        if (seriesName.IndexOf("SecondaryRSSI") == 0)
          historyItemType = HistoryItemType.SecondaryRSSI;
        else
          historyItemType = HistoryItemType.RSSI;
      }
      else if (chart == this.chartCCABackoff)
        historyItemType = HistoryItemType.CCABackoff;
      return historyItemType;
    }

    private void chart_PostPaint(object sender, ChartPaintEventArgs e)
    {
      Chart chart = e.Chart;
      // PostPaint also fires for chart elements that are not areas, and only an area has axes to
      // map values onto.
      if (!(e.ChartElement is ChartArea))
        return;
      ChartArea chartElement = (ChartArea) e.ChartElement;
      ChartGraphics chartGraphics = e.ChartGraphics;
      this.DrawAlertLineAndLabel(chart, chartElement, chartGraphics);
    }

  private void DrawAlertLineAndLabel(Chart chart, ChartArea area, ChartGraphics chartGraphic)
  {
    double defAlert = 0.0;
    double advAlert = 0.0;
    double axisMax;
    double axisMin;
    // chartPubLoss reads its range from the X axis, while every other chart reads its range from
    // the Y axis.
    if (chart == this.chartPubLoss)
    {
      axisMax = area.AxisX.Maximum;
      axisMin = area.AxisX.Minimum;
    }
    else
    {
      axisMax = area.AxisY.Maximum;
      axisMin = area.AxisY.Minimum;
    }
    // For chartCCABackoff nothing is assigned, so both alert values stay 0.0 and the line sits at
    // value 0.
    this.GetAlertValueForChart(chart, ref defAlert, ref advAlert);
    float basePointX1;
    float basePointX2;
    float basePointY1;
    float basePointY2;
    if (chart == this.chartPubLoss)
    {
      basePointX1 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.X, axisMax);
      basePointX2 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.X, axisMin);
      basePointY1 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.Y, defAlert);
      basePointY2 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.Y, advAlert);
    }
    else
    {
      basePointX1 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.Y, axisMax);
      basePointX2 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.Y, axisMin);
      basePointY1 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.X, defAlert);
      basePointY2 = (float) chartGraphic.GetPositionFromAxis(area.Name, AxisName.X, advAlert);
    }
    // Each point pairs an alert position (first coordinate) with one end of the axis range. For a
    // non-PubLoss chart whose defAlert maps to 40 and whose Y range maps to 10..90, pointF1 and
    // pointF2 are (40,10) and (40,90), which gives a vertical line across the plot at the
    // threshold.
    PointF pointF1 = new PointF(basePointY1, basePointX1);
    PointF pointF2 = new PointF(basePointY1, basePointX2);
    PointF pointF3 = new PointF(basePointY2, basePointX1);
    PointF pointF4 = new PointF(basePointY2, basePointX2);
    // GetPositionFromAxis returns relative coordinates, so they are converted to pixels before
    // drawing with the GDI+ Graphics.
    PointF absolutePoint1 = chartGraphic.GetAbsolutePoint(pointF1);
    PointF absolutePoint2 = chartGraphic.GetAbsolutePoint(pointF2);
    PointF absolutePoint3 = chartGraphic.GetAbsolutePoint(pointF3);
    PointF absolutePoint4 = chartGraphic.GetAbsolutePoint(pointF4);
    Graphics graphics = chartGraphic.Graphics;
    // Only chartPER, chartRSSI and chartCCABackoff get a line and label drawn.
    if (chart == this.chartPubLoss || chart == this.chartInterval || chart == this.chartLatency)
      return;
    Pen pen = new Pen(AppConst.IndexLineColor, 1.0f);
    pen.DashPattern = AppConst.DefDashPattern;
    // Only the default-alert line from absolutePoint1 to absolutePoint2 is drawn.
    graphics.DrawLine(pen, absolutePoint1, absolutePoint2);
    pen.Dispose();
    string defaultThresLabel = AppConst.DefaultThresLabel;
    SizeF sizeF = graphics.MeasureString(defaultThresLabel, chart.Font);
    // Centres the label on the line's first end point and places it one text height above that
    // point. For example, a 60×12 label at (200,30) starts at (170,18).
    PointF pointF5 = new PointF(absolutePoint1.X - sizeF.Width / 2f, absolutePoint1.Y - sizeF.Height);
    Brush brush = new SolidBrush(Color.Black);
    graphics.DrawString(defaultThresLabel, chart.Font, brush, pointF5);
  }

  /// <summary>
  /// The ref values are left untouched when the chart matches none of the fields.
  /// </summary>
  private void GetAlertValueForChart(Chart chart, ref double defAlert, ref double advAlert)
  {
    if (chart == this.chartPubLoss)
    {
      defAlert = this.currentData.HistOverviewInfo.DefaultAlert.PublicationLoss;
      advAlert = this.currentData.HistOverviewInfo.AdvancedAlert.PublicationLoss;
    }
    else if (chart == this.chartInterval)
    {
      // Stored Interval and Latency alerts are scaled by 0.1 before plotting. For example, a
      // stored 250 becomes 25.0 on the axis.
      defAlert = this.currentData.HistOverviewInfo.DefaultAlert.Interval * 0.1;
      advAlert = this.currentData.HistOverviewInfo.AdvancedAlert.Interval * 0.1;
    }
    else if (chart == this.chartLatency)
    {
      defAlert = this.currentData.HistOverviewInfo.DefaultAlert.Latency * 0.1;
      advAlert = this.currentData.HistOverviewInfo.AdvancedAlert.Latency * 0.1;
    }
    else if (chart == this.chartPER)
    {
      defAlert = this.currentData.HistOverviewInfo.DefaultAlert.PER;
      advAlert = this.currentData.HistOverviewInfo.AdvancedAlert.PER;
    }
    else
    {
      if (chart != this.chartRSSI)
        return;
      defAlert = this.currentData.HistOverviewInfo.DefaultAlert.RSSI;
      advAlert = this.currentData.HistOverviewInfo.AdvancedAlert.RSSI;
    }
  }

  private void SetTabPageSize()
  {
    // Sets each page a fixed number of pixels narrower than its tab control, then invalidates it
    // so it repaints at the new width.
    foreach (TabPage tabPage in this.tabControlCharts.TabPages)
    {
      tabPage.Width = this.tabControlCharts.Width - 28;
      tabPage.Invalidate();
    }
    foreach (TabPage tabPage in this.tabControlChildChart.TabPages)
    {
      tabPage.Width = this.tabControlChildChart.Width - 8;
      tabPage.Invalidate();
    }
  }

  /// <summary>
  /// Invalidating every page makes the charts repaint, which runs chart_PostPaint again for the
  /// threshold lines. The loop then finds charts only in Panel2 of SplitContainers placed directly
  /// on child-chart pages, and repositions their labels.
  /// </summary>
  private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
  {
    foreach (TabPage tabPage in this.tabControlCharts.TabPages)
      tabPage.Invalidate();
    foreach (TabPage tabPage in this.tabControlChildChart.TabPages)
      tabPage.Invalidate();
    foreach (TabPage tabPage in this.tabControlChildChart.TabPages)
    {
      foreach (Control control in tabPage.Controls)
      {
        if (control is SplitContainer)
        {
          foreach (Control control2 in ((SplitContainer) control).Panel2.Controls)
          {
            if (control2 is Chart)
              this.SetLabelsPositionByChart((Chart) control2);
          }
        }
      }
    }
  }

  /// <summary>
  /// Does the same work as splitContainer1_SplitterMoved, for the second splitter.
  /// </summary>
  private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
  {
    foreach (TabPage tabPage in this.tabControlCharts.TabPages)
      tabPage.Invalidate();
    foreach (TabPage tabPage in this.tabControlChildChart.TabPages)
      tabPage.Invalidate();
    foreach (TabPage tabPage in this.tabControlChildChart.TabPages)
    {
      foreach (Control control in tabPage.Controls)
      {
        if (control is SplitContainer)
        {
          foreach (Control control2 in ((SplitContainer) control).Panel2.Controls)
          {
            if (control2 is Chart)
              this.SetLabelsPositionByChart((Chart) control2);
          }
        }
      }
    }
  }

  private void splitContainerChart_Panel2_Scroll(object sender, ScrollEventArgs e)
  {
    // The cast requires the event to come from a SplitterPanel.
    SplitterPanel splitterPanel = (SplitterPanel) sender;
    // A horizontal scroll only repositions the labels of charts directly inside the panel.
    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
    {
      foreach (Control control in splitterPanel.Controls)
      {
        if (control is Chart)
          this.SetLabelsPositionByChart((Chart) control);
      }
    }
    else
    {
      if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
        return;
      // On a vertical scroll, only the first chart found in the order PER, RSSI, CCABackoff,
      // Interval, Latency is rebuilt.
      if (splitterPanel.Controls.Contains(this.chartPER))
      {
        // The area is hidden while its series are rebuilt and shown again afterwards. Passing by
        // ref lets the update method assign a new Chart to the field.
        this.chartPER.ChartAreas[0].Visible = false;
        this.UpdateSeriesForChartPER(ref this.chartPER);
        this.chartPER.ChartAreas[0].Visible = true;
      }
      else if (splitterPanel.Controls.Contains(this.chartRSSI))
      {
        this.chartRSSI.ChartAreas[0].Visible = false;
        this.UpdateSeriesForChartRSSI(ref this.chartRSSI);
        this.chartRSSI.ChartAreas[0].Visible = true;
      }
      else if (splitterPanel.Controls.Contains(this.chartCCABackoff))
      {
        this.chartCCABackoff.ChartAreas[0].Visible = false;
        this.UpdateSeriesForChartCCABackoff(ref this.chartCCABackoff);
        this.chartCCABackoff.ChartAreas[0].Visible = true;
      }
      else if (splitterPanel.Controls.Contains(this.chartInterval))
      {
        this.chartInterval.ChartAreas[0].Visible = false;
        this.UpdateSeriesForChartInterval(ref this.chartInterval);
        this.chartInterval.ChartAreas[0].Visible = true;
      }
      else
      {
        if (!splitterPanel.Controls.Contains(this.chartLatency))
          return;
        this.chartLatency.ChartAreas[0].Visible = false;
        this.UpdateSeriesForChartLatency(ref this.chartLatency);
        this.chartLatency.ChartAreas[0].Visible = true;
      }
    }
  }
  /// <summary>
  /// The designer's components are disposed only when disposing is true.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }
}
}

/*
 * Builds its whole layout in code: a top bar with two date pickers and two buttons above a white
 * chart panel. The create button queries the forms BLL for the chosen range and folds the rows
 * into the days dictionary and unit string. Those two fields are state shared with the paint
 * handler, which redraws the axes and one bar per day from them whenever the panel is invalidated.
 * The interface-setting list loaded at construction supplies the chart caption. A chart therefore
 * appears only after at least one successful create click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 称重图表：net weight of the active weighing slips (WeightID 2) summed per day over a
    /// period, drawn as bars with GDI+. Net weights that are not plain numbers (jin-liang text)
    /// are left out. The reset button closes with Retry, and FrmBanner opens a fresh one.
    /// </summary>
    public class FrmGraph : Form
    {
        /// <summary>
        /// Keys are midnight dates, so the sorted order makes the paint handler draw days oldest to
        /// newest. While the dictionary is empty the panel stays blank.
        /// </summary>
        private SortedDictionary<DateTime, decimal> days = new SortedDictionary<DateTime, decimal>();
        /// <summary>
        /// Only the first counted row's Unit is kept for the caption. Later rows' units are not
        /// compared.
        /// </summary>
        private string unit = "";
        /// <summary>
        /// The paint handler reads position 3, so the list needs at least four entries once a chart
        /// is drawn.
        /// </summary>
        private List<Model.brareto_InterfaceSetting> list;

        private DateTimePicker dtpBegin, dtpEnd;
        private Button btnCreateChart, btnReset;
        private Panel pnlChart;

        public FrmGraph()
        {
            list = new BLL.brareto_InterfaceSetting().GetModelList("");
            dtpBegin = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            dtpBegin.Format = dtpEnd.Format = DateTimePickerFormat.Short;
            // The default range is the seven days ending on the date BasicSettings reports: for
            // day 10 the pickers show day 4 to day 10.
            DateTime today = new BLL.brareto_BasicSettings().GetDateTime().Date;
            dtpBegin.Value = today.AddDays(-6);
            dtpEnd.Value = today;
            btnCreateChart = new Button();
            btnReset = new Button();
            btnCreateChart.AutoSize = btnReset.AutoSize = true;
            btnCreateChart.Click += new EventHandler(btnCreateChart_Click);
            btnReset.DialogResult = DialogResult.Retry;
            Label lblBegin = new Label();
            Label lblEnd = new Label();
            lblBegin.AutoSize = lblEnd.AutoSize = true;
            lblBegin.Text = LoadXML.UiFrm_BeginTime;
            lblEnd.Text = LoadXML.UiFrm_EndTime;

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.AutoSize = true;
            bar.Controls.AddRange(new Control[] { lblBegin, dtpBegin, lblEnd, dtpEnd, btnCreateChart, btnReset });
            pnlChart = new Panel();
            pnlChart.Dock = DockStyle.Fill;
            pnlChart.BackColor = Color.White;
            pnlChart.Paint += new PaintEventHandler(pnlChart_Paint);
            // Bar widths and heights come from the panel size, and a resize alone does not repaint
            // a Panel's whole area, so it is invalidated here.
            pnlChart.Resize += delegate { pnlChart.Invalidate(); };
            // Adding the Fill panel before the Top bar matters: the later-added bar is docked
            // first, and the panel fills what is left. Reversing the adds would put part of the
            // chart under the bar.
            this.Controls.Add(pnlChart);
            this.Controls.Add(bar);
            this.Name = "FrmGraph";
            this.ClientSize = new Size(760, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LoadXML.Frm_FrmGraph;
            btnCreateChart.Text = LoadXML.UiBtn_CreateChart;
            btnReset.Text = LoadXML.UiBtn_ResetInqu;
        }

        private void btnCreateChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The start is inclusive from midnight of the begin date, and the end is exclusive
                // at midnight after the end date, so the whole last day counts. For days 4 to 10
                // this is >= day 4 00:00:00 and < day 11 00:00:00. A begin after the end matches
                // nothing.
                string where = "WeightID=2 and (A.isactive =1 or A.isactive =-1)"
                    + " and A.CreateTime >= '" + dtpBegin.Value.Date.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                    + " and A.CreateTime < '" + dtpEnd.Value.Date.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                DataTable dt = new BLL.brareto_Forms().GetList(0, where, "CreateTime").Tables[0];
                // Clearing happens only after the query returns, so if GetList throws, the catch
                // shows the message and the previous chart is repainted unchanged.
                days.Clear();
                unit = "";
                foreach (DataRow row in dt.Rows)
                {
                    decimal net;
                    // InvariantCulture makes '.' the decimal point whatever the machine's culture,
                    // so "12.5" reads as 12.5.
                    if (!decimal.TryParse(row["Suttle"].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out net)) continue;
                    // Taking .Date merges all times in one day: rows at 08:15 and 17:40 on day 5
                    // share the key day 5.
                    DateTime day = Convert.ToDateTime(row["CreateTime"]).Date;
                    // The first row of a day starts from 0. Net weights of 12.5 and 7.5 on the
                    // same day give a bar of 20.0.
                    days[day] = (days.ContainsKey(day) ? days[day] : 0) + net;
                    if (unit.Length == 0) unit = row["Unit"].ToString();
                }
                if (days.Count == 0)
                {
                    MessageBox.Show(LoadXML.UiMsg_DataIsEmpty, LoadXML.UiMsg_MsgTitle);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
            // This runs after both success and failure, so the panel always repaints and shows
            // blank when days is empty.
            pnlChart.Invalidate();
        }

        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            if (days.Count == 0) return;
            Graphics g = e.Graphics;
            // The plot area leaves 60 px on the left for the scale labels, 40 px at the top for
            // the caption and 20 px on the right. With the 760 px client width the area spans x 60
            // to 740.
            Rectangle area = new Rectangle(60, 40, pnlChart.Width - 80, pnlChart.Height - 80);
            g.DrawString(list[3].NewDesc + " (" + unit + ")", this.Font, Brushes.Black, area.Left, 10);
            // The tallest day sets the scale. If every total is zero or negative, max becomes 1 so
            // the height division never divides by zero.
            decimal max = 0;
            foreach (decimal v in days.Values) max = Math.Max(max, v);
            if (max <= 0) max = 1;
            g.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            g.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            g.DrawString(max.ToString(), this.Font, Brushes.Black, 2, area.Top);
            g.DrawString("0", this.Font, Brushes.Black, 2, area.Bottom - 12);
            // Each day gets an equal slot: 680 px over 7 days is about 97.1 px.
            float width = (float)area.Width / days.Count;
            int i = 0;
            foreach (KeyValuePair<DateTime, decimal> day in days)
            {
                // Height is proportional to max: with max 200, a value of 50 and a 300 px area,
                // the bar is 75 px. Totals of zero or below draw no height.
                float height = day.Value <= 0 ? 0 : (float)(day.Value / max) * area.Height;
                // The bar takes the middle 70% of its slot, leaving 15% on each side. For a 97.1
                // px slot it starts about 14.6 px in and is about 68 px wide, rising from the
                // axis.
                RectangleF rect = new RectangleF(area.Left + i * width + width * 0.15f, area.Bottom - height, width * 0.7f, height);
                g.FillRectangle(Brushes.SteelBlue, rect);
                // The value is written 14 px above the bar top, and the day in MM-dd form 4 px
                // below the axis.
                g.DrawString(day.Value.ToString(), this.Font, Brushes.Black, rect.Left, rect.Top - 14);
                g.DrawString(day.Key.ToString("MM-dd"), this.Font, Brushes.Black, rect.Left, area.Bottom + 4);
                i++;
            }
        }
    }
}

/*
 * Draws a line chart on a white background. The x axis is labelled 0 to 10V and the y axis 10% to
 * 100%, and the points in Datas are joined with straight black segments. Assigning Datas
 * invalidates the control, so OnPaint redraws it through Dis1_10VGraph. That method maps each
 * point's X over 12 units of the x-axis length and its Y over 100 units of the y-axis length. The
 * control styles enable double buffering and a repaint on every resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ElriMex.Controls
{
    public class VLine : System.Windows.Forms.Control
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Chart points, with X in volts and Y in percent. The default is four points at the
        /// origin, which draw three zero-length segments.
        /// </summary>
        private PointF[] _datas = new PointF[4];
        #region "构造部分"
        public VLine()
        {
            InitializeComponent();
            SetControlStyle();
        }
        public VLine(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            SetControlStyle();
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private void SetControlStyle()
        {
            // Every coordinate is derived from ClientRectangle, so ResizeRedraw is needed to
            // rebuild the whole chart after a size change. OptimizedDoubleBuffer with
            // AllPaintingInWmPaint paints off-screen to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Dis1_10VGraph(e);
           
        }
        public PointF[] Datas
        {
            get { return _datas; }
            // Invalidate queues a repaint, so the new points appear without an explicit refresh
            // call.
            set { _datas = value; Invalidate(); }
        }
        public void Dis1_10VGraph(PaintEventArgs e)
        {
            PointF[] datas = this.Datas;
            int H = ClientRectangle.Height;
            int W = ClientRectangle.Width;
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(Color.White))
            using (Pen p = new Pen(b, 2))
            using (Font font = new Font("verdana", 8))
            {
                g.FillRectangle(b, 0, 0, W, H);
                b.Color = Color.Black;
                p.Color = Color.Black;
                // The x axis runs along H-20 from a 40 px left margin to W-20, and its arrowhead
                // tip sits at W-20.
                g.DrawLine(p, 40, H - 20, W - 20, H - 20);
                PointF[] points = new PointF[3] { new PointF(W - 20 - 10, H - 20 - 5), new PointF(W - 20 - 10, H - 20 + 5), new PointF(W - 20, H - 20) };
                g.DrawPolygon(System.Drawing.Pens.Black, points);
                g.FillPolygon(b, points);
                int[] xUnit = new int[2] { 0, 12 };
                // The usable x length leaves room for the margins and the 10 px arrowhead; for
                // W=400 it is 400-90=310.
                int xDis = W - 40 - 20 - 10 - 20;
                int xIntervalCount = xUnit[1];
                // This is integer division, so with xDis 310 the ticks are 25 px apart and land at
                // 40, 65, 90 and so on.
                int xItv = xDis / xIntervalCount;
                for (int i = 0; i <= xIntervalCount; i++)
                {
                    int labelX = i * xItv + 40;
                    String labelText = Convert.ToString(i);
                    int labelY = H - 20;
                    if (i == 10)
                        labelText += "V";
                    // Only labels 0 to 10 are drawn out of the 12 intervals, which leaves blank
                    // space past 10V before the arrow.
                    if (i < 11)
                        g.DrawString(labelText, font, b, labelX, labelY);
                }
                g.DrawLine(p, 40, H - 20, 40, 10);
                points = new PointF[3] { new PointF(35, 20), new PointF(45, 20), new PointF(40, 10) };
                g.DrawPolygon(System.Drawing.Pens.Black, points);
                g.FillPolygon(b, points);
                int[] yUnit = new int[2] { 0, 100 };
                // For H=300 the usable height is 240, which gives ten 24 px steps.
                int yDis = H - 20 - 10 - 10 - 20;
                int yIntervalCount = yUnit[1] / 10;
                int yItv = yDis / yIntervalCount;
                for (int i = 1; i <= yIntervalCount; i++)
                {
                    String labelText = Convert.ToString(i * 10) + "%";
                    // The label is raised 8 px to sit roughly centred on its tick; for H=300, the
                    // 50% label is drawn at 280-120-8=152.
                    int labelY = H - 20 - i * yItv - 8;
                    float labelWidth;
                    using (Graphics measureGraphics = CreateGraphics())
                    {
                        labelWidth = measureGraphics.MeasureString(labelText, font).Width;
                    }
                    // Subtracting the measured width right-aligns each label against the y axis at
                    // x=40.
                    g.DrawString(labelText, font, b, 40 - labelWidth, labelY);
                }
                // Each point is joined to the next one, so n points give n-1 segments and fewer
                // than two points draw nothing.
                for (int i = 0; i < datas.Length - 1; i++)
                {
                    // For W=400, X=10 maps to 40+10/12*310=298.33, which rounds to 298.
                    int x1 = 40 + Convert.ToInt32(datas[i].X / xUnit[1] * xDis);
                    int y1 = H - 20 - Convert.ToInt32(datas[i].Y / yUnit[1] * yDis);
                    // The i++ and i-- pair reads the following point without changing where the
                    // loop continues.
                    i++;
                    int x2 = 40 + Convert.ToInt32(datas[i].X / xUnit[1] * xDis);
                    int y2 = H - 20 - Convert.ToInt32(datas[i].Y / yUnit[1] * yDis);
                    i--;
                    g.DrawLine(p, x1, y1, x2, y2);
                }
            }
        }
    }
}

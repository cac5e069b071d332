/*
 * Draws a line chart of percentage values against hours on a custom-painted control. The caller
 * assigns an array of points through CLOValues, and assigning it triggers a repaint. OnPaint then
 * rebuilds the whole chart on each paint: the axes and arrowheads, 13 percent ticks from 10 to
 * 130, 10 hour ticks from 12750 to 127500, and finally the markers joined in array order. Drawing
 * sizes come from the current client rectangle, so resizing rescales everything.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ElriMex.Controls
{
    public class CLOLine : Control
    {
        /// <summary>
        /// Holds 16 default points at (0,0), so until a caller assigns values every marker sits at
        /// the origin.
        /// </summary>
        private PointF[] _cloValues = new PointF[16];

        private IContainer components = null;

        #region Constructors

        public CLOLine()
        {
            InitializeComponent();
            SetControlStyle();
        }

        public CLOLine(IContainer container)
        {
            // The container must not be null, and it is registered before the control is
            // initialized.
            container.Add(this);
            InitializeComponent();
            SetControlStyle();
        }

        private void SetControlStyle()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer leaves all drawing to
            // OnPaint without flicker, and ResizeRedraw repaints so the axes follow the new size.
            this.SetStyle(ControlStyles.UserPaint
                        | ControlStyles.ResizeRedraw
                        | ControlStyles.SupportsTransparentBackColor
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
        }


        public PointF[] CLOValues
        {
            get
            {
                return _cloValues;
            }
            set
            {
                // Only the array reference is stored, so changing elements of an already assigned
                // array does not repaint until Invalidate or another assignment occurs. Null is
                // accepted and the chart then shows axes only.
                _cloValues = value;
                this.Invalidate();
            }
        }

        #endregion


        #region Paint Controls

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawCLOLine(e);
        }

        private void DrawCLOLine(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int height = this.ClientRectangle.Height;
            int width = this.ClientRectangle.Width;


            // Draw coordinate
            PointF OriginPoint = new PointF(40, height - 40);
            PointF[] XArrowPath = new PointF[]{new PointF(width - 40, OriginPoint.Y),
                new PointF(width - 40 - 15, OriginPoint.Y - 8),
                new PointF(width - 40 - 15, OriginPoint.Y + 8)};
            PointF[] YArrowPath = new PointF[]{new PointF(OriginPoint.X, 10),
                new PointF(OriginPoint.X + 8, 25),
                new PointF(OriginPoint.X - 8, 25)};

            // The horizontal span between the 40-pixel left and right margins, also reused as the
            // x position of the axis title.
            float scalerXLength = width - 40 - 40;
            //Initialize pen, brush
            using (SolidBrush aBrush = new SolidBrush(Color.Black))
            {
                using (Pen aPen = new Pen(aBrush, 1))
                using (Font titleFont = new Font("宋体", 12), scaleFont = new Font("宋体", 8), labelFont = new Font("verdana", 7))
                {
                    g.DrawLine(aPen, OriginPoint.X, OriginPoint.Y, width - 40, OriginPoint.Y);
                    g.DrawPolygon(aPen, XArrowPath);
                    g.FillPolygon(aBrush, XArrowPath);
                    g.DrawString("Hrs",
                        titleFont, aBrush, new PointF(scalerXLength, OriginPoint.Y + 3));

                    g.DrawLine(aPen, OriginPoint.X, OriginPoint.Y, OriginPoint.X, 10);
                    g.DrawPolygon(aPen, YArrowPath);
                    g.FillPolygon(aBrush, YArrowPath);
                    g.DrawString("%",
                        titleFont, aBrush, new PointF(20, 5));


                    // Draw scale and num
                    float scalerYHeight = OriginPoint.Y - 10 - 10 - 15;
                    // Splits the usable height into 13 equal steps, so tick i carries the label i
                    // × 10.
                    float scaleDiv1 = scalerYHeight / 13;
                    for (int i = 1; i <= 13; i++)
                    {
                        g.DrawString((i * 10).ToString(CultureInfo.InvariantCulture),
                            scaleFont, aBrush, new PointF(OriginPoint.X - 30, OriginPoint.Y - i * scaleDiv1 - 6));

                        g.DrawLine(aPen, OriginPoint.X - 3, OriginPoint.Y - i * scaleDiv1,
                            OriginPoint.X, OriginPoint.Y - i * scaleDiv1);
                    }

                    // Keeps 85 pixels clear before the arrow tip, so with a width of 400 the span
                    // is 320, and each tick step is (320 − 85) / 10 = 23.5.
                    float scaleDiv2 = (scalerXLength - 15 - 70) / 10;
                    for (int i = 1; i <= 10; i++)
                    {
                        string strDivScaler = (i * 12750).ToString(CultureInfo.InvariantCulture);
                        SizeF sizef;
                        using (Graphics measureGraphics = CreateGraphics())
                        {
                            // The measured width lets the label be centred under its tick.
                            sizef = measureGraphics.MeasureString(strDivScaler, labelFont);
                        }

                        g.DrawString(strDivScaler, labelFont,
                            aBrush, new PointF(OriginPoint.X + i * scaleDiv2 - sizef.Width / 2, OriginPoint.Y + 3));
                        g.DrawLine(aPen, OriginPoint.X + i * scaleDiv2, OriginPoint.Y,
                            OriginPoint.X + i * scaleDiv2, OriginPoint.Y - 3);
                    }

                    // Draw points
                    if (CLOValues != null && CLOValues.Count() > 0)
                    {
                        // Matches the ten-tick span, so X = 127500 lands exactly on the last tick.
                        float scalerXLength2 = scalerXLength - 15 - 70;

                        int numberAllCLO = CLOValues.Count();
                        PointF[] CLODataPoints = new PointF[numberAllCLO];

                        for (int i = 0; i < numberAllCLO; i++)
                        {
                            float xValue = CLOValues[i].X;
                            float yValue = CLOValues[i].Y;


                            // Calculate corresponding point coordinate
                            float xLen = xValue / 127500 * scalerXLength2 + OriginPoint.X;
                            // Y maps so 130 lands on the top tick (13 × 10). With a height of 300,
                            // the origin Y is 260 and scalerYHeight is 225, so Y = 65 plots at
                            // 260 − 112.5 = 147.5.
                            float yLen = OriginPoint.Y - yValue / 130 * scalerYHeight;

                            CLODataPoints[i].X = xLen;
                            CLODataPoints[i].Y = yLen;

                            // A 6-pixel circle is drawn centred on the computed point.
                            g.DrawEllipse(aPen, xLen - 3, yLen - 3, 6, 6);
                            g.FillEllipse(aBrush, xLen - 3, yLen - 3, 6, 6);
                        }

                        // Segments follow array order rather than X order, and a single point gets
                        // no line.
                        for (int i = 0; i < CLODataPoints.Count() - 1; i++)
                        {
                            g.DrawLine(aPen, CLODataPoints[i], CLODataPoints[i + 1]);
                        }

                    }
                }
            }
        }

        #endregion


        #region Dispose CLOLine

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Both constructors call this before setting styles, so components exists for Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

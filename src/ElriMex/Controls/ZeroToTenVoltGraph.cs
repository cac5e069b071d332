/*
 * Draws a fixed 0–10 V chart as a custom WinForms control. OnPaint passes every repaint to
 * Dis1_10VGraph, which clears the area to white, draws arrowed X and Y axes, labels 1V to 10V up
 * the Y axis and joins the Datas points with straight segments. Data X is scaled against 15 and Y
 * against 10 inside fixed pixel margins. Assigning Datas invalidates the control so the new curve
 * appears on the next paint. All drawing turns gray while the parent is disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElriMex.Controls
{
    public partial class ZeroToTenVoltGraph : Control
    {
        public ZeroToTenVoltGraph()
        {
            InitializeComponent();
            SetControlStyle();
        }

        /// <summary>
        /// Adding itself to the container lets that container dispose it along with its other
        /// components.
        /// </summary>
        public ZeroToTenVoltGraph(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            SetControlStyle();
        }

        /// <summary>
        /// Set styles in constructor for better Control behaviour
        /// </summary>
        private void SetControlStyle()
        {
            //Set Styles
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
       ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // The flags above put all drawing in one double-buffered paint pass that is redone on
            // every resize; Opaque is cleared so the background step is not skipped.
            this.SetStyle(ControlStyles.Opaque, false);
        }




        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Dis1_10VGraph(pe);
        }

        /// <summary>
        /// Default curve: flat at 1 V from X 0 to 1, rising to 10 V at X 10, then flat to X 15, on
        /// the same 0–15 X scale the drawing uses.
        /// </summary>
        private PointF[] _datas = new PointF[]
        {
            new PointF(0,1),
            new PointF(1,1),
            new PointF(10,10),
            new PointF(15,10) 
        };

        public PointF[] Datas
        {
            get { return _datas; }
            set
            {
                _datas = value;
                this.Invalidate();
            }
        }

        public Pen GrayPen
        {
            get { return new Pen(Color.Gray); }
        }
        public Pen BlackPen
        {
            get { return new Pen(Color.Black); }
        }

        public Color GrayColor
        {
            get { return Color.Gray; }
        }

        public Color BlackColor
        {
            get { return Color.Black; }
        }

        public void Dis1_10VGraph(PaintEventArgs e)
        {
            Color color = BlackColor;
            Pen pen = BlackPen;
            // The black pen already created is disposed before the gray one replaces it.
            if (!this.Parent.Enabled)
            {
                color = GrayColor;
                pen.Dispose();
                pen = GrayPen;
            }
            PointF[] mydatas = Datas;
            int height = this.ClientRectangle.Height;
            int width = this.ClientRectangle.Width;

            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                using (Pen forepen = new Pen(brush, 2))
                using (Font font = new Font("verdana", 8))
                {
                    g.FillRectangle(brush, 0, 0, width, height);

                    brush.Color = color;
                    forepen.Color = color;
                    // X axis sits 20 px above the bottom, from 40 px in to 20 px short of the
                    // right edge; the triangle below is a 10 px arrowhead at its end.
                    g.DrawLine(forepen, 40, height - 20, width - 20, height - 20);
                    PointF[] arr1 = new PointF[]{
                    new  PointF(width-20-10,height-20-5),  
                    new  PointF(width-20-10,height-20+5),  
                    new  PointF(width-20, height-20),};
                    g.DrawPolygon(pen, arr1);
                    g.FillPolygon(brush, arr1);

                    int[] values = new int[]{ 0, 15 };
                    // Plot width leaves out the margins, the arrowhead and 20 px spare, so a width
                    // of 200 gives 110 px for X 0–15.
                    int valuesWidth = width - 40 - 20 - 10 - 20;

                    g.DrawLine(forepen, 40, height - 20, 40, 10);
                    PointF[] arr2 = new PointF[]{
                    new  PointF(34+1,20),  
                    new  PointF(44+1,20),  
                    new  PointF(40, 10),};
                    g.DrawPolygon(pen, arr2);
                    g.FillPolygon(brush, arr2);


                    int[] heightValues = new int[] { 0, 10 };
                    // Height 150 gives valuesHeight 90 and an integer eachStep of 9, so the 1V
                    // label is drawn at y = 150-20-9-8 = 113, lifted 8 px to sit around its level.
                    int valuesHeight = height - 20 - 10 - 10 - 20;
                    int lineCount = heightValues[1];
                    int eachStep = valuesHeight / lineCount;
                    for (int i = 1; i <= lineCount; i++)
                    {
                        string labelText = Convert.ToString(i) + "V";
                        int y = height - 20 - i * eachStep - 8;
                        SizeF size;
                        using (Graphics measureGraphics = this.CreateGraphics())
                        {
                            size = measureGraphics.MeasureString(labelText, font);
                        }
                        // The measured text width right-aligns each label 2 px left of the Y axis.
                        g.DrawString(labelText, font, brush, 40 - size.Width - 2, y);
                    }


                    // Each pass draws the segment from point i to point i+1; i is raised and then
                    // lowered inside the body, so the loop still advances one point at a time.
                    // With width 200 and height 150, point (1,1) maps to x =
                    // 40+Convert.ToInt32(7.33) = 47, y = 130-9 = 121, and point (10,10) maps to
                    // (113, 40).
                    for (int i = 0; i < mydatas.Length - 1; i++)
                    {
                        int x1 = 40 + Convert.ToInt32((mydatas[i].X / values[1]) * valuesWidth);
                        int y1 = height - 20 - Convert.ToInt32((mydatas[i].Y / heightValues[1]) * valuesHeight);
                        i = i + 1;
                        int x2 = 40 + Convert.ToInt32((mydatas[i].X / values[1]) * valuesWidth);
                        int y2 = height - 20 - Convert.ToInt32((mydatas[i].Y / heightValues[1]) * valuesHeight);
                        // "100%" is drawn 20 px above point Length-2, which is (10,10) in the
                        // default data.
                        if (i == mydatas.Length - 2)
                        {
                            g.DrawString("100%", font, brush, x2, y2 - 20);
                        }
                        i = i - 1;
                        g.DrawLine(forepen, x1, y1, x2, y2);
                    }

                }
            }
            // Disposes whichever outline pen was kept, black or gray.
            pen.Dispose();
        }
    }
}

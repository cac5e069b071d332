/*
 * Draws a button as a filled triangle that points up when IsTop is true and down otherwise. Each
 * paint rebuilds the triangle from the client rectangle and fills it with a BackColor-to-white
 * gradient. It then sets the control's Region to that shape, so only the triangle is shown and
 * takes mouse clicks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace ElriMex.Controls
{
    [ToolboxBitmap(typeof(PolygonButton))]
    [ToolboxItem(true)]
    [Description("Raises an event when the user clicks it.")]

    public class PolygonButton : Button
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region Variables declaration

        private System.ComponentModel.IContainer components = null;
        private bool _isTop = false;

        #endregion // Variables declaration

        [
        Category("Appearance"),
        DefaultValue(false),
        ]
        public virtual bool IsTop
        {
            get
            {
                return _isTop;
            }
            // Invalidate forces a repaint, so the flipped triangle and its new Region appear at
            // once.
            set
            {
                _isTop = value;
                this.Invalidate();
            }
        }

        public PolygonButton()
        {
            InitializeComponent();
            // UserPaint hands all drawing to OnPaint, and ResizeRedraw repaints on every resize so
            // the triangle follows the new bounds. The buffering flags stop flicker, and clearing
            // Opaque keeps the background painted.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
        }

        public PolygonButton(IContainer container)
        {
            /// Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            // Same styles as the other constructor; container.Add above lets the container dispose
            // the button.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = this.ClientRectangle;

            GraphicsPath path = new GraphicsPath();

            int x = rect.X;
            int y = rect.Y;
            int width = rect.Width;
            int height = rect.Height;

            // Up-pointing case: apex at top centre, base along the bottom. For 100 by 40 the
            // points are (50,0), (0,40) and (100,40). width / 2 is integer division, so a width of
            // 101 also puts the apex at 50.
            PointF p1 = new PointF(x + width / 2, y);
            PointF p2 = new PointF(x, y + height);
            PointF p3 = new PointF(x + width, y + height);

            if (!this.IsTop)
            {
                // Mirrored down-pointing case: base along the top, apex at bottom centre, e.g.
                // (0,0), (100,0), (50,40).
                p1 = new PointF(x, y);
                p2 = new PointF(x + width, y);
                p3 = new PointF(x + width / 2, y + height);
            }

            path.AddPolygon(new PointF[] { p1, p2, p3 });

            // The angle of 2 degrees makes the gradient run almost horizontally.
            LinearGradientBrush brush = new LinearGradientBrush(rect, this.BackColor, Color.White, 2);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillPath(brush, path);
            this.Region = new Region(path);
            brush.Dispose();
            path.Dispose();
        }
    }
}

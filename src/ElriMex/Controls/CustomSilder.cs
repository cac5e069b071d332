/*
 * An owner-drawn slider whose Value is clamped into [Minimum, Maximum] and repainted whenever it
 * changes. Painting derives the bar, the thumb and the filled part from the client size and from
 * where Value lies in the range. Mouse, wheel and key input turn into a candidate value, through
 * ValueAt for positions or by adding steps. They hand it to ChangeValue, which sets haschange and
 * then assigns Value. Code that assigns Value directly leaves haschange untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SmartKeyTool.Dimming;

namespace ElriMex.Controls
{
    /// <summary>
    /// An owner-drawn slider: a rounded track, filled from Minimum up to the thumb, and a rounded
    /// thumb. The thumb is dragged or the track clicked with the mouse; the arrow keys move it by
    /// SmallChange, Page Up and Page Down by LargeChange, the wheel by SmallChange. Vertical
    /// sliders have Minimum at the bottom. Value is a plain field, so other threads may read it.
    /// </summary>
    [ToolboxItem(true)]
    public class CustomSilder : Control
    {
        /// <summary>
        /// The thumb's extent along the track; the bar is inset by half of it at each end, so the
        /// thumb's centre can reach both ends.
        /// </summary>
        private const int THUMB_SIZE = 16;

        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private bool dragging = false;
        private Orientation orientation = Orientation.Horizontal;

        public CustomSilder()
        {
            // All drawing happens in OnPaint into a double buffer; ResizeRedraw repaints on resize
            // because every rectangle depends on the client size, and Selectable lets the control
            // take focus for key input.
            SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);
            BarInnerColor = Color.Azure;
            BarOuterColor = Color.Azure;
            ElapsedInnerColor = Color.SlateGray;
            ElapsedOuterColor = Color.SlateGray;
            BorderRoundRectSize = new Size(8, 8);
            ThumbRoundRectSize = new Size(8, 8);
            SmallChange = 1;
            LargeChange = 5;
        }

        #region Properties

        [Category("Appearance")]
        public Color BarInnerColor { get; set; }

        [Category("Appearance")]
        public Color BarOuterColor { get; set; }

        [Category("Appearance")]
        public Color ElapsedInnerColor { get; set; }

        [Category("Appearance")]
        public Color ElapsedOuterColor { get; set; }

        [Category("Appearance")]
        public Size BorderRoundRectSize { get; set; }

        [Category("Appearance")]
        public Size ThumbRoundRectSize { get; set; }

        [Category("Behavior")]
        public uint SmallChange { get; set; }

        [Category("Behavior")]
        public uint LargeChange { get; set; }

        /// <summary>
        /// the unit of one step; it does not rescale Value
        /// </summary>
        [Category("Behavior")]
        public DimmingPrecision DimmingPrecision { get; set; }

        /// <summary>
        /// set when the user moves the slider
        /// </summary>
        [Browsable(false)]
        public bool haschange { get; set; }

        [Category("Behavior")]
        public bool IsNewPlatform { get; set; }

        [Category("Layout")]
        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                Invalidate();
            }
        }

        [Category("Behavior")]
        public int Minimum
        {
            get { return minimum; }
            set
            {
                // Raising Minimum above Maximum drags Maximum up with it, and Value is then
                // clamped again: with 0..100 and Value 10, setting Minimum to 20 gives Value 20.
                minimum = value;
                if (maximum < minimum)
                {
                    maximum = minimum;
                }
                Value = this.value;
            }
        }

        [Category("Behavior")]
        public int Maximum
        {
            get { return maximum; }
            set
            {
                // Mirror of Minimum: lowering Maximum below Minimum pulls Minimum down, and Value
                // is clamped to the new range.
                maximum = value;
                if (minimum > maximum)
                {
                    minimum = maximum;
                }
                Value = this.value;
            }
        }

        [Category("Behavior")]
        public int Value
        {
            get { return value; }
            set
            {
                // E.g. with 0..100, setting 130 stores 100 and setting -5 stores 0; the control
                // repaints only when the stored value changes.
                int newValue = Math.Max(minimum, Math.Min(maximum, value));
                if (newValue != this.value)
                {
                    this.value = newValue;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bar = BarRectangle();
            Rectangle thumb = ThumbRectangle();
            // The filled part runs from the bar's start to the thumb's centre; when vertical it
            // runs from the thumb's centre down to the bar's bottom, where Minimum lies.
            Rectangle elapsed = orientation == Orientation.Horizontal
                ? Rectangle.FromLTRB(bar.Left, bar.Top, thumb.Left + THUMB_SIZE / 2, bar.Bottom)
                : Rectangle.FromLTRB(bar.Left, thumb.Top + THUMB_SIZE / 2, bar.Right, bar.Bottom);
            FillRoundRectangle(g, bar, BorderRoundRectSize, BarInnerColor, BarOuterColor);
            // At Minimum the filled part is empty: the horizontal thumb's Left is bar.Left - 8, so
            // the right edge equals bar.Left. A LinearGradientBrush cannot be built on an empty
            // rectangle.
            if (elapsed.Width > 0 && elapsed.Height > 0)
            {
                FillRoundRectangle(g, elapsed, BorderRoundRectSize, ElapsedInnerColor, ElapsedOuterColor);
            }
            // The lighter fill marks focus; OnGotFocus and OnLostFocus invalidate so this is
            // redrawn.
            FillRoundRectangle(g, thumb, ThumbRoundRectSize, Focused ? Color.LightSteelBlue : Color.WhiteSmoke, Color.DarkGray);
            using (Pen pen = new Pen(Color.DimGray))
            using (GraphicsPath path = RoundRectangle(thumb, ThumbRoundRectSize))
            {
                g.DrawPath(pen, path);
            }
        }

        private static void FillRoundRectangle(Graphics g, Rectangle rectangle, Size corner, Color inner, Color outer)
        {
            // Vertical mode shades from the outer colour at the top to the inner colour at the
            // bottom.
            using (GraphicsPath path = RoundRectangle(rectangle, corner))
            using (LinearGradientBrush brush = new LinearGradientBrush(rectangle, outer, inner, LinearGradientMode.Vertical))
            {
                g.FillPath(brush, path);
            }
        }

        private static GraphicsPath RoundRectangle(Rectangle rectangle, Size corner)
        {
            // The corner size is held between 1 and the rectangle's own size, so the four arcs fit
            // inside small rectangles.
            int width = Math.Max(1, Math.Min(corner.Width, rectangle.Width));
            int height = Math.Max(1, Math.Min(corner.Height, rectangle.Height));
            GraphicsPath path = new GraphicsPath();
            // The arcs go clockwise from the top-left corner, and CloseFigure joins them with
            // straight edges.
            path.AddArc(rectangle.Left, rectangle.Top, width, height, 180, 90);
            path.AddArc(rectangle.Right - width, rectangle.Top, width, height, 270, 90);
            path.AddArc(rectangle.Right - width, rectangle.Bottom - height, width, height, 0, 90);
            path.AddArc(rectangle.Left, rectangle.Bottom - height, width, height, 90, 90);
            path.CloseFigure();
            return path;
        }

        private Rectangle BarRectangle()
        {
            Rectangle client = ClientRectangle;
            // The bar is 8 pixels thick and centred across the control, e.g. a 200 by 30 control
            // gives (8, 11, 184, 8); Max(1, ...) keeps the length positive on tiny controls.
            return orientation == Orientation.Horizontal
                ? new Rectangle(THUMB_SIZE / 2, client.Height / 2 - 4, Math.Max(1, client.Width - THUMB_SIZE), 8)
                : new Rectangle(client.Width / 2 - 4, THUMB_SIZE / 2, 8, Math.Max(1, client.Height - THUMB_SIZE));
        }

        private Rectangle ThumbRectangle()
        {
            Rectangle bar = BarRectangle();
            // Equal Minimum and Maximum give a ratio of 0, which avoids a division by zero. E.g.
            // with 0..100, Value 25 and a 184-pixel bar from x 8, the thumb's Left is 8 + 46 - 8 =
            // 46.
            double ratio = maximum == minimum ? 0 : (double)(value - minimum) / (maximum - minimum);
            return orientation == Orientation.Horizontal
                ? new Rectangle(bar.Left + (int)(ratio * bar.Width) - THUMB_SIZE / 2, 0, THUMB_SIZE, Math.Max(THUMB_SIZE, ClientRectangle.Height))
                : new Rectangle(0, bar.Bottom - (int)(ratio * bar.Height) - THUMB_SIZE / 2, Math.Max(THUMB_SIZE, ClientRectangle.Width), THUMB_SIZE);
        }

        #endregion

        #region Mouse and keys

        /// <summary>
        /// the value under the point on the track
        /// </summary>
        private int ValueAt(Point point)
        {
            Rectangle bar = BarRectangle();
            double ratio = orientation == Orientation.Horizontal
                ? (double)(point.X - bar.Left) / bar.Width
                : (double)(bar.Bottom - point.Y) / bar.Height;
            // Points beyond either end of the bar give Minimum or Maximum; e.g. x 100 on a bar
            // from 8 to 192 gives 92 / 184 = 0.5, which rounds to 50 for 0..100.
            ratio = Math.Max(0, Math.Min(1, ratio));
            return minimum + (int)Math.Round(ratio * (maximum - minimum));
        }

        private void ChangeValue(int newValue)
        {
            if (newValue != value)
            {
                // haschange is set only here and nothing in this class clears it.
                haschange = true;
                Value = newValue;
            }
        }

        /// <summary>
        /// The value is taken before the event is raised, so handlers read where the user pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                dragging = true;
                // A press on the thumb starts a drag without moving the value, and a press
                // elsewhere on the track jumps there first.
                if (!ThumbRectangle().Contains(e.Location))
                {
                    ChangeValue(ValueAt(e.Location));
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging && e.Button == MouseButtons.Left)
            {
                ChangeValue(ValueAt(e.Location));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release ends the drag.
            dragging = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Math.Sign makes each wheel event move by SmallChange whatever the size of Delta,
            // e.g. 50 becomes 49 on a downward notch; the Value setter clamps the result.
            ChangeValue(value + Math.Sign(e.Delta) * (int)SmallChange);
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys normally move focus between controls; returning true delivers them to
            // OnKeyDown instead.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                // Up raises the value like Right, matching vertical sliders with Minimum at the
                // bottom.
                case Keys.Up:
                    ChangeValue(value + (int)SmallChange);
                    break;
                case Keys.Left:
                case Keys.Down:
                    ChangeValue(value - (int)SmallChange);
                    break;
                case Keys.PageUp:
                    ChangeValue(value + (int)LargeChange);
                    break;
                case Keys.PageDown:
                    ChangeValue(value - (int)LargeChange);
                    break;
                case Keys.Home:
                    ChangeValue(minimum);
                    break;
                case Keys.End:
                    ChangeValue(maximum);
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        #endregion
    }
}

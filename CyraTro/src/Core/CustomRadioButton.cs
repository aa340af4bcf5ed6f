using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace CyraTro.Core
{
    /// <summary>
    /// Our Customized Radiobutton weith graphical drawing added.
    /// </summary>
    public class CustomRadioButton : System.Windows.Forms.RadioButton
    {
        Rectangle Circle;
        Rectangle InnerRing;
        Rectangle Glint;
        Pen Outline;
        PathGradientBrush FlareBrush;
        Color _OnColor;
        Color _OffColor;

        /// <summary>
        /// Sets the on paint color for custom color for checked.
        /// </summary>
        /// <value>The color of the on.</value>
        public Color OnColor
        {
            // White and Transparent map to Empty, and Empty means no custom fill is painted at
            // all.
            set
            {
                if (value == Color.White || value == Color.Transparent)
                {
                    _OnColor = Color.Empty; //Set to Empty because it looks strange when set blank.
                }
                else
                {
                    _OnColor = value;
                }
            }
            get
            {
                return _OnColor;
            }
        }

        /// <summary>
        /// Sets the color of the off paint for custom not checked color.
        /// </summary>
        /// <value>The color of the off.</value>
        public Color OffColor
        {
            // Same rule as OnColor: White or Transparent disables the off-state fill.
            set
            {
                if (value == Color.White || value == Color.Transparent)
                {
                    _OffColor = Color.Empty; //Set to Empty because it looks strange when set blank.
                }
                else
                {
                    _OffColor = value;
                }
            }
            get
            {
                return _OffColor;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomRadioButton"/> class and prepares the drawing shapes.
        /// </summary>
        public CustomRadioButton()
        {
            // Fill area for the coloured dot, in control pixels; InnerRing is the small ring
            // drawn over it.
            Circle = new Rectangle(1, 3, 9, 9);
            InnerRing = new Rectangle(4, 6, 3, 3);
            // Glint and FlareBrush are prepared here but OnPaint never draws with them.
            Glint = new Rectangle(1, 4, 4, 4);
            Outline = new Pen(Color.Black, 3);
            GraphicsPath myPath = new GraphicsPath();
            myPath.AddEllipse(Glint);
            FlareBrush = new PathGradientBrush(myPath);
            myPath.Dispose();
            FlareBrush.CenterColor = Color.White;
            FlareBrush.SurroundColors = new[] { Color.Transparent };
            FlareBrush.FocusScales = new PointF(.5F, .5F);

            // Must be enabled before BackColor is set to Transparent, or Windows Forms rejects the
            // transparent back colour.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //Setdefaults
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.RadioButton.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The standard radio glyph is drawn first, so the coloured fill is painted on top of
            // it.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Smooths it out
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (this.Checked)
            {    //Checked so what color do we use.
                if (this.OnColor != Color.Empty)
                {
                    using (SolidBrush onBrush = new SolidBrush(this.OnColor))
                    {
                        g.FillEllipse(onBrush, Circle);
                    }
                    g.DrawEllipse(Outline, InnerRing);
                }
            }
            else
            {
                //NotChecked so we have an off Color to draw?
                if (this.OffColor != Color.Empty)
                {
                    using (SolidBrush offBrush = new SolidBrush(this.OffColor))
                    {
                        g.FillEllipse(offBrush, Circle);
                    }
                    g.DrawEllipse(Outline, InnerRing);
                }
            }
        }
    }
}

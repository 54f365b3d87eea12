/*
 * Draws a horizontal or vertical ruler control. Its numbered marks are spaced by the unit's scale,
 * the zoom factor and the screen DPI. The constructor caches the DPI once. OnPaintBackground lays
 * out a white band between light-blue blocks, and OnPaint then hands off to PaintH or PaintV,
 * which draw quarter ticks and number labels along that band. Some property setters repaint at
 * once, while others wait for the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelbeZo.Core;

namespace SelbeZo.Controls
{
    [ComVisibleAttribute(true)]
    [DesignTimeVisible(false)]
    public class Ruler : UserControl
    {
        public enum RulerDirection
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Screen resolution in pixels per inch, read once in the constructor; PaintH uses dpiX and
        /// PaintV uses dpiY.
        /// </summary>
        double dpiX;
        double dpiY;
        /// <summary>
        /// Left edge of the light-blue block drawn before the white band; with both defaults at 20
        /// that block has zero width.
        /// </summary>
        private int _ExtraLeftMargin = 20;
        private MeasureUnit _unit = MeasureUnit.cm;
        private double _ZoomFactor = 1;
        private RulerDirection _Direction = RulerDirection.Horizontal;
        private int _RulerMargin = 20;
        /// <summary>
        /// Number of positions the paint loops walk, labelled 0 to MaxLength - 1; painting can stop
        /// earlier when the band runs out.
        /// </summary>
        private int _MaxLength = 30;
        private IContainer components = null;
        /// <summary>
        /// Shared by every instance for measuring and drawing labels.
        /// </summary>
        private static readonly Font LabelFont = new Font("Arial", 7);

        public Ruler()
        {
            InitializeComponent();

            //Initialize dpiX, dpiY
            Graphics g = this.CreateGraphics();
            dpiX = g.DpiX;
            dpiY = g.DpiY;
            g.Dispose();
        }

        public int ExtraLeftMargin
        {
            get { return _ExtraLeftMargin; }
            set { _ExtraLeftMargin = value; }
        }
        public int RulerMargin
        {
            get
            {
                return _RulerMargin;
            }
            set
            {
                _RulerMargin = value;
                // Refresh repaints immediately instead of waiting for the queued invalidation.
                this.Invalidate();
                this.Refresh();
            }
        }

        public RulerDirection Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                _Direction = value;
                this.Invalidate();
            }
        }

        public double ZoomFactor
        {
            get
            {
                // A zero factor would put every mark at RulerMargin, so it is reset to 1 when
                // read.
                if (_ZoomFactor == 0)
                    _ZoomFactor = 1;
                return _ZoomFactor;
            }
            set
            {
                _ZoomFactor = value;
                this.Invalidate();
            }
        }

        public MeasureUnit Unit
        {
            get { return _unit; }
            // Setting Unit, ExtraLeftMargin or MaxLength does not invalidate, so the change
            // appears on the next paint.
            set { _unit = value; }
        }

        public int MaxLength
        {
            get
            {
                return _MaxLength;
            }
            set
            {
                _MaxLength = value;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.FillRectangle(Brushes.AliceBlue, 0, 0, Width, Height);

            if (Direction == RulerDirection.Horizontal)
            {
                // With the default 198 x 26 size, Height / 4 = 6 and Height / 2 = 13, so the white
                // band spans x 20 to 197. The right block starts at 197, the same bound at which
                // PaintH stops.
                e.Graphics.FillRectangle(Brushes.White, RulerMargin, Height / 4, Width - RulerMargin * 2 + 19, Height / 2);
                e.Graphics.FillRectangle(Brushes.LightBlue, ExtraLeftMargin, Height / 4, RulerMargin - ExtraLeftMargin, Height / 2);
                e.Graphics.FillRectangle(Brushes.LightBlue, Width - RulerMargin + 19, Height / 4, RulerMargin, Height / 2);
                e.Graphics.FillRectangle(Brushes.LightBlue, Height / 4, Height / 4, Height / 2, Height / 2);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, Width / 4, RulerMargin, Width / 2, Height - RulerMargin * 2);
                e.Graphics.FillRectangle(Brushes.LightBlue, Width / 4, 0, Width / 2, RulerMargin);
                e.Graphics.FillRectangle(Brushes.LightBlue, Width / 4, Height - RulerMargin, Width / 2, RulerMargin);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Direction == RulerDirection.Horizontal)
                PaintH(e);
            else
                PaintV(e);
        }
        void PaintH(PaintEventArgs e)
        {
            int maxLength = MaxLength;
            // Rounded pixel spacing of one step; e.g. Scale 1, zoom 1 and dpiX 96 give 96, so mark
            // 2 sits at 2 * 96 + 20 = 212.
            int low_step = Convert.ToInt32(Unit.Scale * ZoomFactor * dpiX);
            for (int i = 0; i < maxLength; i++)
            {
                int pos = Convert.ToInt32(i * Unit.Scale * ZoomFactor * dpiX) + RulerMargin;
                // Returns at the first mark that reaches the right block, so no later marks are
                // drawn.
                if (pos >= Width - RulerMargin + 19)
                    return;
                // The last index gets no quarter ticks, so nothing is drawn past the final label;
                // the half tick is 4 pixels tall and the quarter ticks 2.
                if (i != maxLength - 1)
                {
                    float l1 = (i + 0.25f) * low_step + RulerMargin;
                    float l2 = (i + 0.5f) * low_step + RulerMargin;
                    float l3 = (i + 0.75f) * low_step + RulerMargin;
                    e.Graphics.DrawLine(Pens.Black, l1, Height / 2 - 1, l1, Height / 2 + 1);
                    e.Graphics.DrawLine(Pens.Black, l2, Height / 2 - 2, l2, Height / 2 + 2);
                    e.Graphics.DrawLine(Pens.Black, l3, Height / 2 - 1, l3, Height / 2 + 1);
                }
                // Position 0 is left unlabelled; other labels are centred on their mark in both
                // axes.
                if (i != 0)
                {
                    SizeF sz = e.Graphics.MeasureString(i.ToString(), LabelFont);
                    float x = pos - sz.ToSize().Width / 2;
                    float y = Height / 2 - sz.ToSize().Height / 2;
                    e.Graphics.DrawString(i.ToString(), LabelFont, Brushes.Black, x, y);
                }
            }
        }

        void PaintV(PaintEventArgs e)
        {
            int maxLength = MaxLength;
            int low_step = Convert.ToInt32(Unit.Scale * ZoomFactor * dpiY);
            for (int i = 0; i < maxLength; i++)
            {
                int pos = Convert.ToInt32(i * Unit.Scale * ZoomFactor * dpiY) + RulerMargin;
                // Unlike PaintH, this stops one full step before the bottom block, so each drawn
                // mark has room for the ticks up to the next one.
                if (pos > Height - RulerMargin - low_step)
                    return;
                if (i != maxLength - 1)
                {
                    float l1 = (i + 0.25f) * low_step + RulerMargin;
                    float l2 = (i + 0.5f) * low_step + RulerMargin;
                    float l3 = (i + 0.75f) * low_step + RulerMargin;
                    e.Graphics.DrawLine(Pens.Black, Width / 2 - 1, l1, Width / 2 + 1, l1);
                    e.Graphics.DrawLine(Pens.Black, Width / 2 - 2, l2, Width / 2 + 2, l2);
                    e.Graphics.DrawLine(Pens.Black, Width / 2 - 1, l3, Width / 2 + 1, l3);
                }
                if (i != 0)
                {
                    SizeF sz = e.Graphics.MeasureString(i.ToString(), LabelFont);
                    float y = pos - sz.ToSize().Height / 2;
                    float x = Width / 2 - sz.ToSize().Width / 2;
                    e.Graphics.DrawString(i.ToString(), LabelFont, Brushes.Black, x, y);
                }
            }
        }

        /// <summary>
        /// Releases the designer container if there is one; LabelFont is static and stays alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "Ruler";
            this.Size = new Size(198, 26);
            this.ResumeLayout(false);
        }
    }
}

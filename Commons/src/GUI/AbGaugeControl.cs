using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AbGauge
{
    /// <summary>
    /// A round gauge: a scale from red (0) through yellow to green (100) over three quarters of a
    /// circle, and a needle that stands at Percent.
    /// </summary>
    public class AbGaugeControl : Control
    {
        // GDI+ angles: 0 is at three o'clock and they grow clockwise; the scale opens at the bottom.
        private const float StartAngle = 135f;
        private const float SweepAngle = 270f;
        private int percent;
        private bool showPercent;

        public AbGaugeControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public enum AnimationSpeed
        {
            Fast
        }

        public enum GlassImage
        {
            Gauge05_GlassH
        }

        /// <summary>
        /// Fast, the only speed, moves the needle at once.
        /// </summary>
        public AnimationSpeed ArrowSpeed { get; set; }

        /// <summary>
        /// Gauge05_GlassH, the only glass, is a light reflection over the upper half.
        /// </summary>
        public GlassImage Glass { get; set; }

        /// <summary>
        /// Kept within 0 to 100, so the needle never leaves the scale.
        /// </summary>
        public int Percent
        {
            get { return percent; }
            set
            {
                percent = Math.Max(0, Math.Min(100, value));
                Invalidate();
            }
        }

        public bool ShowPercent
        {
            get { return showPercent; }
            set
            {
                showPercent = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 4;
            if (size < 20)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF dial = new RectangleF((ClientSize.Width - size) / 2, (ClientSize.Height - size) / 2, size, size);
            PointF center = new PointF(dial.X + size / 2, dial.Y + size / 2);

            using (Brush face = new LinearGradientBrush(dial, Color.FromArgb(252, 252, 252), Color.FromArgb(196, 202, 210), 90f))
            using (Pen rim = new Pen(Color.FromArgb(80, 86, 94), size / 30))
            {
                g.FillEllipse(face, dial);
                g.DrawEllipse(rim, dial);
            }

            RectangleF scale = RectangleF.Inflate(dial, -size * 0.14f, -size * 0.14f);
            DrawBand(g, scale, size * 0.07f, 0, 40, Color.FromArgb(214, 48, 40));
            DrawBand(g, scale, size * 0.07f, 40, 75, Color.FromArgb(240, 190, 40));
            DrawBand(g, scale, size * 0.07f, 75, 100, Color.FromArgb(60, 170, 70));
            using (Pen tick = new Pen(Color.FromArgb(60, 60, 60), 1.5f))
            {
                for (int value = 0; value <= 100; value += 10)
                {
                    g.DrawLine(tick, PointAt(center, size * 0.25f, value), PointAt(center, size * 0.31f, value));
                }
            }

            using (Pen needle = new Pen(Color.FromArgb(170, 20, 20), size / 28))
            using (Brush hub = new SolidBrush(Color.FromArgb(50, 50, 50)))
            {
                needle.StartCap = LineCap.Round;
                needle.EndCap = LineCap.Triangle;
                g.DrawLine(needle, center, PointAt(center, size * 0.38f, percent));
                g.FillEllipse(hub, center.X - size / 14, center.Y - size / 14, size / 7, size / 7);
            }

            if (showPercent)
            {
                using (Font font = new Font(Font.FontFamily, Math.Max(6f, size / 11), FontStyle.Bold))
                {
                    Rectangle text = Rectangle.Round(new RectangleF(dial.X, center.Y + size * 0.2f, size, size * 0.2f));
                    TextRenderer.DrawText(g, percent + " %", font, text, Color.FromArgb(50, 50, 50), TextFormatFlags.HorizontalCenter);
                }
            }

            RectangleF glass = new RectangleF(dial.X + size * 0.12f, dial.Y + size * 0.04f, size * 0.76f, size * 0.48f);
            using (Brush reflection = new LinearGradientBrush(glass, Color.FromArgb(150, Color.White), Color.FromArgb(0, Color.White), 90f))
            {
                g.FillEllipse(reflection, glass);
            }
        }

        private static void DrawBand(Graphics g, RectangleF scale, float width, int from, int to, Color color)
        {
            using (Pen pen = new Pen(color, width))
            {
                g.DrawArc(pen, scale, StartAngle + SweepAngle * from / 100, SweepAngle * (to - from) / 100);
            }
        }

        private static PointF PointAt(PointF center, float radius, int value)
        {
            double angle = (StartAngle + SweepAngle * value / 100) * Math.PI / 180;
            return new PointF(center.X + radius * (float)Math.Cos(angle), center.Y + radius * (float)Math.Sin(angle));
        }
    }
}

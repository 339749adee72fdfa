// Stand-in for the MRG LoadingCircle control (MRG.Controls.UI.LoadingCircle): a circle of spokes that
// turns while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets
        {
            MacOSX
        }

        private readonly Timer timer = new Timer();
        private int position;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (sender, e) =>
            {
                position = (position + 1) % Math.Max(NumberSpoke, 1);
                Invalidate();
            };
            StylePreset = StylePresets.MacOSX;
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                Invalidate();
            }
        }

        public Color Color { get; set; } = Color.DarkGray;
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }

        /// <summary>Milliseconds between two steps of the turn.</summary>
        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        /// <summary>Sets the spoke sizes, count and speed of the chosen style.</summary>
        public StylePresets StylePreset
        {
            set
            {
                InnerCircleRadius = 5;
                OuterCircleRadius = 11;
                NumberSpoke = 12;
                SpokeThickness = 2;
                RotationSpeed = 80;
                Invalidate();
            }
        }

        /// <summary>Draws the spokes around the centre, the leading one darkest and the others fading behind it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Active || NumberSpoke < 1)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float x = Width / 2f, y = Height / 2f;
            for (int i = 0; i < NumberSpoke; i++)
            {
                double angle = 2 * Math.PI * (position - i) / NumberSpoke;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                using (Pen pen = new Pen(Color.FromArgb(255 - 200 * i / NumberSpoke, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, x + cos * InnerCircleRadius, y + sin * InnerCircleRadius, x + cos * OuterCircleRadius, y + sin * OuterCircleRadius);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

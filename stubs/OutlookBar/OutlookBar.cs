// Stand-in for the OutlookBar control (OutlookStyleControls): buttons stacked top to bottom; clicking one
// raises Click with that button.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBarButton
    {
        public OutlookBarButton(string text, Image image)
        {
            Text = text;
            Image = image;
        }

        public string Text;
        public Image Image;
    }

    /// <summary>The bar's buttons, top to bottom.</summary>
    public class OutlookBarButtonCollection : Collection<OutlookBarButton>
    {
    }

    public class OutlookBar : Control
    {
        public class ButtonClickEventArgs : EventArgs
        {
            public ButtonClickEventArgs(OutlookBarButton selectedButton)
            {
                SelectedButton = selectedButton;
            }

            public OutlookBarButton SelectedButton { get; }
        }

        public delegate void OutlookBarClickEventHandler(object sender, OutlookBar.ButtonClickEventArgs e);

        public new event OutlookBarClickEventHandler Click;

        private const int ButtonHeight = 32;
        private int selected = -1;

        public OutlookBar()
        {
            Buttons = new OutlookBarButtonCollection();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public OutlookBarButtonCollection Buttons { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Buttons.Count; i++)
            {
                Rectangle bounds = new Rectangle(0, i * ButtonHeight, Width - 1, ButtonHeight - 1);
                e.Graphics.FillRectangle(i == selected ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                int left = 6;
                if (Buttons[i].Image != null)
                {
                    e.Graphics.DrawImage(Buttons[i].Image, new Rectangle(left, bounds.Top + (ButtonHeight - 24) / 2, 24, 24));
                    left += 30;
                }
                TextRenderer.DrawText(e.Graphics, Buttons[i].Text, Font, new Rectangle(left, bounds.Top, Width - left, ButtonHeight),
                    i == selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>A click on a button selects it and raises Click with it.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = e.Y / ButtonHeight;
            if (e.Y < 0 || index >= Buttons.Count)
                return;
            selected = index;
            Invalidate();
            Click?.Invoke(this, new ButtonClickEventArgs(Buttons[index]));
        }
    }
}

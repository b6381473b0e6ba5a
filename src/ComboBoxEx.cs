/*
 * Draws each item itself so that it can show an optional icon before its text. The constructor
 * turns on fixed-height owner drawing, which makes the control call OnDrawItem for each item. That
 * override paints the background, focus rectangle, icon and text, then calls the base method so
 * DrawItem handlers still run.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace Ovulation.Predict
{
    class ComboBoxEx : ComboBox
    {
        Size m_IconSize = new Size(16, 16);
        int m_nMargin = 5;

        public ComboBoxEx()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            e.DrawBackground();
            e.DrawFocusRectangle();
            
            ComboBoxExItem oItem;
            Rectangle rc = e.Bounds;
            int nIndex = e.Index;

            // The index is -1 when there is no item to paint, so only real items are drawn.
            if (nIndex < this.Items.Count && nIndex >= 0)
            {
                // Every item must be a ComboBoxExItem, because any other object makes this cast
                // throw.
                oItem = (ComboBoxExItem)Items[e.Index];

                SolidBrush brush = new SolidBrush(e.ForeColor);
                if (oItem.Icon != null)
                {
                    Rectangle rcImage = new Rectangle(rc.Left, rc.Top, m_IconSize.Width, m_IconSize.Height);
                    g.DrawIcon(oItem.Icon, rcImage);

                    // The text starts 21 pixels in, after the 16-pixel icon and the 5-pixel
                    // margin.
                    g.DrawString(oItem.ToString(), e.Font, brush, rc.Left + m_IconSize.Width + m_nMargin, rc.Top);
                    
                }
                else
                {
                    g.DrawString(oItem.ToString(), e.Font, brush, rc.Left, rc.Top);
                    
                }
                brush.Dispose();
            }            
            base.OnDrawItem(e);
        }

    }

}

/*
 * Wraps an enum value so a ComboBox shows its display name, and finds that wrapper among a box's
 * items by value.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;



namespace Ovulation.Predict
{
    public class ComboItem
    {
        public Enum m_enumValue = null;

        public ComboItem(Enum value)
        {
            m_enumValue = value;
        }

        public override string ToString()
        {
            return NameAttribute.GetName(m_enumValue);
        }

        /// <summary>
        /// Returns the first item whose value equals the given one, or null; every item in the box
        /// must be a ComboItem.
        /// </summary>
        public static ComboItem FindItem(Enum value, ComboBox cbBox)
        {
            foreach(ComboItem item in cbBox.Items)
                if(item.m_enumValue.Equals(value))
                    return item ;

            return null ;
        }
    }
}

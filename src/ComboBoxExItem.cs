/*
 * Pairs any object with an optional icon for ComboBoxEx, which draws the icon and takes the item's
 * text from ToString.
 */
using System.Drawing;

namespace Ovulation.Predict
{
    class ComboBoxExItem
    {
        Icon m_icon;
        object m_object;

        #region Properties

        public object Item
        {
            get
            {
                return m_object;
            }
            set
            {
                m_object = value;
            }
        }

        public Icon Icon
        {
            get
            {
                return m_icon;
            }
            set
            {
                m_icon = value;
            }
        }

        #endregion

        #region Construction

        public ComboBoxExItem(object obj) : this(obj, null)
        {
        }

        /// <summary>
        /// The icon may be null, and ComboBoxEx then draws the text at the left edge.
        /// </summary>
        public ComboBoxExItem(object obj, Icon icon)
        {
            m_object = obj;
            m_icon = icon;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // The text comes from the wrapped object, so a null object throws here.
            return m_object.ToString();
        }

        #endregion
    }
}

/*
 * Attaches a Boolean legend flag to properties or enum fields and reads it back. One overload
 * scans a PropertyDescriptor's attributes; the other reflects on the field named by an enum value.
 * Both return the first LegendAttribute's flag, or false when there is none.
 */
namespace Ovulation.Predict
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    public sealed class LegendAttribute : Attribute
    {
        public bool Legend;
        public LegendAttribute(bool legend)
        {
            this.Legend = legend;
        }

        public static bool GetLegend(PropertyDescriptor value)
        {
            if (value.Attributes.Count > 0)
            {
                foreach (Attribute attr in value.Attributes)
                {
                    if (attr is LegendAttribute)
                    {
                        return (attr as LegendAttribute).Legend;
                    }
                }
            }
            return false;
        }

        public static bool GetLegend(Enum value)
        {
            FieldInfo mi = value.GetType().GetField(value.ToString());
            // Passing false means attributes inherited from a base are not searched.
            Attribute[] attrs = (Attribute[])mi.GetCustomAttributes(typeof(LegendAttribute), false);
            if (attrs.Length > 0)
            {
                foreach (Attribute attr in attrs)
                {
                    if (attr is LegendAttribute)
                    {
                        return (attr as LegendAttribute).Legend;
                    }
                }
            }
            return false;
        }
    }
}

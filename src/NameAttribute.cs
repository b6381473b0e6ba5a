/*
 * An attribute that holds a ManualRes key for a property's or enum member's display label. The two
 * GetName overloads find the attribute, either through a property descriptor or through the field
 * of an enum member. When the attribute is present they return the localized string for its key,
 * and otherwise the plain name.
 */
namespace Ovulation.Predict
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Gives the ManualRes key of the label shown for a property or enum member.
    /// </summary>
    public sealed class NameAttribute : Attribute
    {
        public string Name;
        public NameAttribute(string name)
        {
            this.Name = name;
        }

        public static string GetName(PropertyDescriptor value)
        {
            NameAttribute attr = value.Attributes[typeof(NameAttribute)] as NameAttribute;
            // A property without the attribute shows its own name, not a localized label.
            return attr == null ? value.Name : ManualRes.ResourceManager.GetString(attr.Name);
        }

        public static string GetName(Enum value)
        {
            // The field is found by the text of the value, so this lookup depends on the value
            // matching a named member of its enum.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            NameAttribute attr = (NameAttribute)Attribute.GetCustomAttribute(fi, typeof(NameAttribute), false);
            // A member without the attribute falls back to its enum name, such as "Automatic".
            return attr == null ? value.ToString() : ManualRes.ResourceManager.GetString(attr.Name);
        }
    }
}

namespace Ovulation.Predict
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Gives the ManualRes key of the short symbol that the chart draws for an enum member.
    /// </summary>
    public sealed class NameLegendAttribute : Attribute
    {
        public string Name;
        public NameLegendAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// A member without the attribute, such as Undefined, has no symbol and gives null.
        /// </summary>
        public static string GetName(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            NameLegendAttribute attr = (NameLegendAttribute)Attribute.GetCustomAttribute(fi, typeof(NameLegendAttribute), false);
            return attr == null ? null : ManualRes.ResourceManager.GetString(attr.Name);
        }
    }
}

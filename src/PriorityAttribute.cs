/*
 * Attaches an integer sort priority to properties and reads it back from a PropertyDescriptor. The
 * result is the first PriorityAttribute's value, or 777 when the property has none.
 */
namespace Ovulation.Predict
{
    using System;
    using System.ComponentModel;

    public sealed class PriorityAttribute : Attribute
    {
        public int Priority;
        public PriorityAttribute(int prior)
        {
            this.Priority = prior;
        }

        public static int GetPriority(PropertyDescriptor value)
        {
            if (value.Attributes.Count > 0)
            {
                foreach (Attribute attr in value.Attributes)
                {
                    if (attr is PriorityAttribute)
                    {
                        return (attr as PriorityAttribute).Priority;
                    }
                }
            }
            // Every property without the attribute gets this same fixed fallback.
            return 777;
        }
    }
}

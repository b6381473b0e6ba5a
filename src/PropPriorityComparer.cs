/*
 * Orders PropertyDescriptors by ascending priority; for example, priorities 2 and 5 compare as -3.
 */
namespace Ovulation.Predict
{
    using System.Collections;
    using System.ComponentModel;

    public class PropPriorityComparer : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            PropertyDescriptor a = x as PropertyDescriptor;
            PropertyDescriptor b = y as PropertyDescriptor;
            return (PriorityAttribute.GetPriority(a)) - (PriorityAttribute.GetPriority(b));
        }
    }
}

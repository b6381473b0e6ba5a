/*
 * Checks display names and legend symbols read through NameLegendAttribute and NameAttribute, both
 * from enum values and from a property, and two bitmaps in the project resources.
 */
using System.ComponentModel;
using Ovulation.Predict.Properties;
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void LabelsAndLegendSymbolsReadBackThroughTheAttributes()
        {
            Assert.Equal("E", NameLegendAttribute.GetName(enCervicalFluid.Eggwhite));
            // Fluid and sensation share the legend key of Sticky, not the label.
            Assert.Equal(NameLegendAttribute.GetName(enCervicalFluid.Sticky), NameLegendAttribute.GetName(enVaginalSensation.Sticky));
            // Undefined and OPK's Positive both have no legend symbol and give null or empty.
            Assert.True(string.IsNullOrEmpty(NameLegendAttribute.GetName(enCervicalFluid.Undefined)));
            Assert.True(string.IsNullOrEmpty(NameLegendAttribute.GetName(enOPK.Positive)));

            Assert.Equal("Eggwhite", NameAttribute.GetName(enCervicalFluid.Eggwhite));
            Assert.Equal("English (°F)", NameAttribute.GetName(enUnits.English));
            // For a property, the name comes from its PropertyDescriptor, looked up by the
            // property's name.
            PropertyDescriptor fluid = TypeDescriptor.GetProperties(typeof(UserDailyData))["CervicalFluid"];
            Assert.Equal("Cervical fluid", NameAttribute.GetName(fluid));
            // ComboItem returns the same name from ToString, and that text is what a combo box
            // lists.
            Assert.Equal("Eggwhite", new ComboItem(enCervicalFluid.Eggwhite).ToString());

            Assert.Equal(16, Resources.check.Width);
            Assert.NotNull(Resources.printer);
        }
    }
}

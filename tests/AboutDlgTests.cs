/*
 * Shows the About dialog and checks the text of its name, version and e-mail labels, finding each
 * by its control name; the using block disposes the form after the checks.
 */
using System.Windows.Forms;
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class AboutDlgTests
    {
        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            using (AboutDlg dlg = new AboutDlg())
            {
                dlg.Show();
                Assert.Equal("OvulationPredict", TestUtil.Find<Label>(dlg, "labelName").Text);
                Assert.Equal("Version 1.0.0.0", TestUtil.Find<Label>(dlg, "labelVersion").Text);
                Assert.Equal("info@example.com", TestUtil.Find<LinkLabel>(dlg, "linkLabelEMail").Text);
            }
        }
    }
}

/*
 * Tests that SmartBrowserMui.GetString returns the text for a known caption code and the given
 * default for an unknown one. They also test that SetControlsText replaces a code held in Text,
 * both on a control and on controls nested inside it, while plain text stays as it is.
 */
using System.Windows.Forms;
using TelnoRel.SmartBrowser.Mui;
using Xunit;

namespace TelnoRel.Tests.SmartBrowserMui
{
    public class SmartBrowserMuiTests
    {
        [Fact]
        public void KnownCodeGivesItsTextUnknownItsDefault()
        {
            Assert.Equal("T Connection", TelnoRel.SmartBrowser.Mui.SmartBrowserMui.GetString("globalCaptionTConnection", "T"));
            Assert.Equal("Fallback", TelnoRel.SmartBrowser.Mui.SmartBrowserMui.GetString("globalCaptionNoSuchCode", "Fallback"));
        }

        [Fact]
        public void ControlsWhoseTextIsACodeShowTheText()
        {
            // This label sits in a group box that sits in the panel, so its expected text checks
            // that controls two levels down are reached.
            var inner = new Label { Text = "globalCaptionOpening" };
            var panel = new Panel { Text = "globalCaptionLConnection" };
            var plain = new Label { Text = "Width" };
            var group = new GroupBox();
            group.Controls.Add(inner);
            panel.Controls.Add(group);
            panel.Controls.Add(plain);

            TelnoRel.SmartBrowser.Mui.SmartBrowserMui.SetControlsText(panel);

            Assert.Equal("L Connection", panel.Text);
            Assert.Equal("Opening", inner.Text);
            Assert.Equal("Width", plain.Text);
        }
    }
}

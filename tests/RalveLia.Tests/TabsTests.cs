using System.Windows.Forms;
using Xunit;

namespace RalveLia.Tests
{
    public class TabsTests
    {
        [Fact]
        public void RawAndFormattedTextsRoundTripAndTellEdits()
        {
            using (Form form = new Form())
            {
                Tabs tabs = new Tabs();
                form.Controls.Add(tabs);
                form.Show();
                TabsControlController controller = tabs.Controller;
                controller.Headers = "POST /x HTTP/1.1\r\nSOAPAction: \"a\"\r\n";
                controller.SoapMessage = "<a><b>1</b></a>";
                Assert.False(controller.IsFreeEditDirty);

                // Switching between the free-text tabs without editing leaves them clean.
                controller.UpdateTabsFromRawTab();
                Assert.False(controller.IsFreeEditDirty);
                controller.UpdateTabsFromFormattedTab();
                Assert.False(controller.IsFreeEditDirty);

                tabs.txtRaw.Text = tabs.txtRaw.Text.Replace("<b>1</b>", "<b>2</b>");
                Assert.True(controller.IsFreeEditDirty);
                Assert.Equal("POST /x HTTP/1.1\nSOAPAction: \"a\"\n", controller.RawHeaders);
                controller.UpdateTabsFromRawTab();
                Assert.Contains("<b>2</b>", controller.FormattedSoapMessage);
                Assert.Equal(controller.RawHeaders, controller.FormattedHeaders);
            }
        }
    }
}

/*
 * Tests of the request editor's tabs, with Tabs placed on a new Form that is shown first. Each
 * test works through the control's TabsControlController. It sets headers and message, moves text
 * between the raw and formatted tabs, edits the raw text box directly, and reads back the dirty
 * flag, the texts and the edit mode. Each form is disposed at the end of its test.
 */
using System.Windows.Forms;
using Xunit;

namespace RalveLia.Tests
{
    public class TabsTests
    {
        /// <summary>
        /// Shows a request editor's tabs on the form.
        /// </summary>
        private static Tabs ShowTabs(Form form)
        {
            Tabs tabs = new Tabs();
            form.Controls.Add(tabs);
            form.Show();
            return tabs;
        }

        [Fact]
        public void RawAndFormattedTextsRoundTripAndTellEdits()
        {
            using (Form form = new Form())
            {
                Tabs tabs = ShowTabs(form);
                TabsControlController controller = tabs.Controller;
                controller.Headers = "POST /x HTTP/1.1\r\nSOAPAction: \"a\"\r\n";
                controller.SoapMessage = "<a><b>1</b></a>";
                // Text set through the controller does not count as a free edit.
                Assert.False(controller.IsFreeEditDirty);

                // Switching between the free-text tabs without editing leaves them clean.
                controller.UpdateTabsFromRawTab();
                Assert.False(controller.IsFreeEditDirty);
                controller.UpdateTabsFromFormattedTab();
                Assert.False(controller.IsFreeEditDirty);

                // Editing the raw text box itself marks the tabs as edited.
                tabs.txtRaw.Text = tabs.txtRaw.Text.Replace("<b>1</b>", "<b>2</b>");
                Assert.True(controller.IsFreeEditDirty);
                // The raw tab gives the headers with LF line ends: "POST /x HTTP/1.1\r\n" is read
                // back as "POST /x HTTP/1.1\n".
                Assert.Equal("POST /x HTTP/1.1\nSOAPAction: \"a\"\n", controller.RawHeaders);
                // Moving the raw text into the formatted tab carries the edit over, and both tabs
                // then give the same headers.
                controller.UpdateTabsFromRawTab();
                Assert.Contains("<b>2</b>", controller.FormattedSoapMessage);
                Assert.Equal(controller.RawHeaders, controller.FormattedHeaders);
            }
        }

        /// <summary>
        /// Headers typed without a last line break still part from the message in the raw tab,
        /// so the raw tab's edits are the ones read back.
        /// </summary>
        [Fact]
        public void RawEditsSurviveHeadersWithoutALastLineBreak()
        {
            using (Form form = new Form())
            {
                Tabs tabs = ShowTabs(form);
                TabsControlController controller = tabs.Controller;
                controller.Headers = "POST /x HTTP/1.1\r\n";
                controller.SoapMessage = "<a><b>1</b></a>";
                // The last header line "X-A: 1" has no line break after it.
                tabs.formattedHeaders.Headers = "POST /x HTTP/1.1\nX-A: 1";
                controller.UpdateTabsFromFormattedTab();

                tabs.txtRaw.Text = tabs.txtRaw.Text.Replace("<b>1</b>", "<b>2</b>");
                // The raw headers gain the missing "\n" after "X-A: 1", which keeps the header
                // lines apart from the SOAP message.
                Assert.Equal("POST /x HTTP/1.1\nX-A: 1\n", controller.RawHeaders);
                Assert.Contains("<b>2</b>", controller.RawSoapMessage);
            }
        }

        [Fact]
        public void TellsTheEditModeWithTheFormTabHidden()
        {
            using (Form form = new Form())
            {
                Tabs tabs = ShowTabs(form);
                // Even with the form tab turned off, the edit mode still follows whichever of the
                // other two tabs is selected.
                tabs.Controller.FormTabEnabled = false;
                tabs.tabControl.SelectedTab = tabs.formattedTab;
                Assert.Equal(TransactionEditMode.Formatted, tabs.Controller.TransactionEditMode);
                tabs.tabControl.SelectedTab = tabs.rawTab;
                Assert.Equal(TransactionEditMode.Raw, tabs.Controller.TransactionEditMode);
            }
        }
    }
}

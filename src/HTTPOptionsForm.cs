/*
 * Code behind the options dialog that keeps the timeout text box and track bar in step and enables
 * Apply when a setting changes, unless UseChangeConfiguration is false. The designer wires the
 * setting controls' change events to ConfigurationDefaultChange. Apply, OK and Cancel hand off to
 * the controller, and F1 or Help opens a help topic chosen by the selected tab.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using RalveLia.Resources;

namespace RalveLia
{
    internal partial class HTTPOptionsForm : BaseForm<HTTPOptionsController>
    {
        public bool UseChangeConfiguration
        {
            get
            {
                return m_useChangeConfiguration;
            }
            set
            {
                m_useChangeConfiguration = value;
            }
        }

        /// <summary>
        /// Starts true, so edits enable Apply until a caller turns this off.
        /// </summary>
        private bool m_useChangeConfiguration = true;

        public HTTPOptionsForm()
        {
            InitializeComponent();
            // KeyPreview lets the form's KeyDown see F1 even when a child control has focus.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(HTTPOptionsForm_KeyDown);

            if (OSEnvironment.IsXPTheme)
            {
                tabPageWsdlConfiguration.BackColor = SystemColors.ControlLightLight;
                tabPageCommunication.BackColor = SystemColors.ControlLightLight;
            }
        }


        private void HTTPOptionsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        public void ConfigurationDefaultChange()
        {
            // Writing the text raises TextBoxTimeOut_TextChanged, which calls back here; the loop
            // stops because the second write sets the same text, and Control.Text raises no event
            // for an unchanged value.
            textBoxTimeOut.Text = trackBarTimeout.Value.ToString();

            if (m_useChangeConfiguration)
            {
                buttonApply.Enabled = true;
            }
        }

        private void TextBoxTimeOut_TextChanged(object sender, EventArgs e)
        {
            int timeout;
            bool successfull = int.TryParse(textBoxTimeOut.Text, out timeout);

            // TrackBar.Value throws outside Minimum..Maximum (1..180). For example, typing 200
            // with the track bar at 15 leaves it at 15, and the call below resets the text to
            // "15".
            if (successfull && trackBarTimeout.Minimum <= timeout && timeout <= trackBarTimeout.Maximum)
            {
                trackBarTimeout.Value = timeout;
            }

            ConfigurationDefaultChange();
        }

        private void ConfigurationDefaultChange(object sender, EventArgs e)
        {
            ConfigurationDefaultChange();
        }

        private void TrackBarTimeout_ValueChanged(object sender, EventArgs e)
        {
            textBoxTimeOut.Text = trackBarTimeout.Value.ToString();
        }


        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // Apply stays disabled until the next change re-enables it.
            m_controller.ApplyChanges();
            ((Button)sender).Enabled = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            m_controller.OnOkClick();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            m_controller.Exit();
        }

        private void TextBoxTimeOut_Leave(object sender, EventArgs e)
        {
            int timeout;
            if (int.TryParse(textBoxTimeOut.Text, out timeout))
            {
                if (timeout >= trackBarTimeout.Minimum && timeout <= trackBarTimeout.Maximum)
                    trackBarTimeout.Value = timeout;
            }

        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            int topicNumber;
            string helpFilePath = Path.Combine(Application.StartupPath, Settings.Default.HelpFileName);
            // Tab 0 is the WSDL page, the first added to the tab control, and maps to topic 101;
            // any other tab maps to 102.
            if (tabControl.SelectedIndex == 0)
                topicNumber = 101;
            else
                topicNumber = 102;

            Help.ShowHelp(this, helpFilePath, HelpNavigator.TopicId, topicNumber.ToString());
        }
    }
}

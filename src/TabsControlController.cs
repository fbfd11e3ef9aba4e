/*
 * Drives a tabbed editor for one SOAP request with four tabs: a form tab backed by object editors,
 * a formatted tab (syntax editor plus a headers control), a raw text box, and a web browser view.
 * LoadTransaction picks the tab for the transaction's edit mode. It then pushes the stored HTTP
 * headers and SOAP message through Headers and SoapMessage, which normalize line breaks,
 * pretty-print the XML and keep an unmodified copy for the dirty checks. The raw tab holds headers
 * and message as one text, split again on its first blank line. UpdateTabsFromRawTab and
 * UpdateTabsFromFormattedTab copy text between the two free-edit tabs and the browser. A read-only
 * flag blocks typing in both text boxes and locks the editors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalveLia.Framework;
using System.Web.Services;
using System.Xml;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using ActiproSoftware.SyntaxEditor;

namespace RalveLia
{
    class TabsControlController : BaseControlController<Tabs>
    {
        /// <summary>
        /// Looked up in the application's startup folder by InitializeActiproSyntaxEditor.
        /// </summary>
        private const string cXmlLanguageDefenitionFile = "ActiproSoftware.XML.xml";

        /// <summary>
        /// Raised through SendRawTextChanged with a null sender and null arguments, so handlers
        /// must not read either.
        /// </summary>
        public event EventHandler RawTextChanged;

        /// <summary>
        /// Headers and message as last loaded, after line-break normalization and XML formatting.
        /// Both dirty checks compare the live text against these, and they stay null until the
        /// first load.
        /// </summary>
        private string m_notModifiedHeaders;
        private string m_notModifiedSoapMessage;
        private bool m_readOnly; 
        /// <summary>
        /// Read only by UpdateTabs, which applies it to the tab list.
        /// </summary>
        private bool m_formVisible;
        /// <summary>
        /// Raw-tab parts: the getters refresh them from txtRaw before returning, and the setters
        /// rebuild all of txtRaw from both.
        /// </summary>
        private string m_rawHeaders;
        private string m_rawSoapMessage; 
        /// <summary>
        /// Temp file behind the browser's current page.
        /// </summary>
        private string m_tempFileName;

        public TransactionEditMode TransactionEditMode
        {
            get {
                // Depends on tab order: index 0 is Form only while the form tab is shown. When
                // UpdateTabs has removed it, the index is counted as if it were there.
                int index = m_control.tabControl.SelectedIndex;
                if (!m_control.tabControl.TabPages.Contains(m_control.formTab))
                    index++;
                // Example: with the form tab hidden, the raw tab at index 1 becomes 2 and maps to
                // Raw. The browser tab becomes 3 and, like an index of -1 when nothing is
                // selected, falls to Form.
                switch (index)
                {
                    case 0:
                        return TransactionEditMode.Form;
                    case 1:
                        return TransactionEditMode.Formatted;
                    case 2:
                        return TransactionEditMode.Raw;
                    default :
                        return TransactionEditMode.Form;
                 }
             }
         }

        /// <summary>
        /// Form Tab Visiblity
        /// </summary>
        public bool FormTabEnabled
        {
            // Takes effect at once. Showing the tab rebuilds the whole tab list instead of
            // inserting one page.
            set { m_formVisible = value; UpdateTabs(); }
        }

        /// <summary>
        /// False if designer is editable
        /// </summary>
        public bool ReadOnly
        {
            get{ return m_readOnly; }
            // Besides the editors switched in SetReadPropeties, the flag gates the four key
            // handlers on txtRaw and the formatted editor.
            set { m_readOnly = value; SetReadPropeties(value); }
        }

        /// <summary>
        /// True if at least one raw text box is modified
        /// </summary>
        internal bool IsFreeEditDirty
        {
            // Editing either free-edit tab away from the last loaded text makes this true.
            get { return (IsRawTextDirty || IsFormattedTextDirty); }
        }

        /// <summary>
        /// the values of the ebedded WebBrowser document
        /// </summary>
        public string BrowserText
        {
            set
            {
               // The returned temp file name is kept so WebBrowser_Navigated can delete it once
               // the page has loaded. A second set before navigation finishes deletes the first
               // file, which no page shows any more.
               MiscTools.DeleteTempFile(m_tempFileName);
               m_tempFileName = MiscTools.SetBrowserText(value, Control.webBrowser);
            }
            get { return Control.webBrowser.DocumentText; }
        }

        internal Assembly ProxyAssembly
        {
            set
            {
                // The parameter editor and the SOAP header editor each need the proxy assembly.
                Control.objectEditor.ProxyAssembly = value;
                Control.soapHeaderEditor.ProxyAssembly = value;
            }  
        }

        public object SoapHeadersObject
        {
            set 
            {
                // Opens the header panel. FormObject collapses it again, so the order in which
                // these two setters run decides whether headers are visible.
                Control.soapHeaderMessageSplit.Panel1Collapsed = false;
                Control.soapHeaderEditor.SelectedObject = value;
                Control.soapHeaderEditor.ShowInheretedMembers = false;
            }
        }

        public object FormObject
        {
            set
            {
                // Hides any fault shown by ShowFaultMessage and collapses the header panel before
                // the new object is shown.
                Control.soapFaultForm.Visible = false;
                Control.soapHeaderMessageSplit.Panel1Collapsed = true;
                Control.BringToFront();
                // Parameters are set through the Parameters property, which the getter reads back.
                // Any other object goes to SelectedObject, which the getter does not return.
                if (value is ProxyMethodParameters)
                    Control.objectEditor.Parameters = (ProxyMethodParameters)value;
                else
                    Control.objectEditor.SelectedObject = value;
            }
            get { return Control.objectEditor.Parameters; }
        }

        public void ShowFaultMessage(object value)
        {            
            // Expects an object array with the fault code at index 1 and the message at index 2. A
            // null, a non-array, a shorter array or non-string entries throw here.
            Control.soapFaultForm.Code = (string) ((object[]) value)[1];
            Control.soapFaultForm.Message = (string) ((object[]) value)[2];
            Control.soapFaultForm.Visible = true;
            Control.soapFaultForm.BringToFront();
        }

        public string Headers
        {
            set
            {
                // Normalizing first makes the baseline match the text put into both views, so the
                // dirty checks start out equal.
                m_notModifiedHeaders = ReplaceRNbyN(value);
                RawHeaders = m_notModifiedHeaders;
                FormattedHeaders = m_notModifiedHeaders;
            }
        }

        public string SoapMessage
        {
            set
            {
                m_notModifiedSoapMessage = value;
                // Null or empty becomes an empty string, so after any load the baseline is
                // non-null and IsFormattedTextDirty compares real text.
                if (string.IsNullOrEmpty(m_notModifiedSoapMessage))
                    m_notModifiedSoapMessage = string.Empty;
                else
                {
                    try
                    {
                        // Formats before normalizing because the indented writer output may end
                        // lines with \r\n.
                        m_notModifiedSoapMessage = ReplaceRNbyN(GetFormatXml(m_notModifiedSoapMessage));
                    }
#pragma warning disable 0168
                    catch (Exception e)
#pragma warning restore
                    {
                        // GetFormatXml already returns unparsable XML unchanged, so this catch
                        // covers other failures. The original message is kept, a warning is
                        // reported and loading continues.
                        Program.ProcessExceptionByCode(ErrorCodes.cMalformedSOAPResponse, Severity.Warning);   
                    }
                }
                RawSoapMessage = m_notModifiedSoapMessage;
                FormattedSoapMessage = m_notModifiedSoapMessage;
            }
        }

        private bool IsFormattedTextDirty
        {
            get 
            { 
                // Until both texts have been loaded there is no baseline, so the tab counts as
                // clean.
                if ((m_notModifiedHeaders == null) || (m_notModifiedSoapMessage == null))
                    return false;
                else if (m_notModifiedHeaders.Equals(m_control.formattedHeaders.Headers)
                         && m_notModifiedSoapMessage.Equals(m_control.formattedControl.Text))
                    return false;
                else return true;
            }
        }

        private bool IsRawTextDirty
        {
            get 
            { 
                // Must match SetRawText exactly: headers, one "\n", then the message. The headers
                // given end with a line break, so headers "H\n" and message "M" give "H\n\nM".
                string unmodifiedRawText = string.Format("{0}\n{1}", m_notModifiedHeaders, 
                                                           m_notModifiedSoapMessage);

                if(unmodifiedRawText.Equals(Control.txtRaw.Text))
                    return false;
                else return true;
            }
        }

        public string FormattedSoapMessage
        {
            get { return m_control.formattedControl.Text; }
            // Private: only loading and the copy from the raw tab write the formatted views.
            private set { m_control.formattedControl.Text = value; }
        }

        public string FormattedHeaders
        {
            get { return m_control.formattedHeaders.Headers; }
            private set { m_control.formattedHeaders.Headers = value; }
        }

        public string RawHeaders
        {
            // Reparses txtRaw on each read. If the text has no blank line after its first
            // character, the previous value is returned.
            get { GetHeadersFromRawText(); return m_rawHeaders; }
            private set { m_rawHeaders = value; SetRawText(); }
        }
        public string RawSoapMessage
        { 
            get { GetMessageFromRawText(); return m_rawSoapMessage; }
            // Each setter rewrites all of txtRaw, so setting headers and then the message writes
            // the text twice, the first time with the old message.
            private set { m_rawSoapMessage = value; SetRawText(); } 
        }

        public override void Initialize()
        {
            // Only the field is set: key presses are accepted, but the editors' own ReadOnly flags
            // keep whatever SetReadPropeties last gave them.
            m_readOnly = false;
            m_control.webBrowser.Navigated +=new WebBrowserNavigatedEventHandler(WebBrowser_Navigated);
            // All four handlers only swallow input while m_readOnly is set.
            m_control.txtRaw.KeyPress +=new KeyPressEventHandler(txtRaw_KeyPress);
            m_control.formattedControl.KeyPress +=new KeyPressEventHandler(txtFormatted_KeyPress);
            m_control.txtRaw.KeyDown +=new KeyEventHandler(txtRaw_KeyDown);
            m_control.formattedControl.KeyDown +=new KeyEventHandler(txtFormatted_KeyDown);
            InitializeActiproSyntaxEditor();
        }

        private void InitializeActiproSyntaxEditor()
        {
            m_control.formattedControl.IndentType = IndentType.Smart;
            m_control.formattedControl.WordWrap = WordWrapType.Word;
            m_control.formattedControl.SelectedView.PasteFromClipboard();

            try
            {
                string pathToDefenitionFile = Path.Combine(Application.StartupPath, cXmlLanguageDefenitionFile);
                // Any failure loading the definition file is ignored, and the editor then works
                // without that language.
                m_control.formattedControl.Document.LoadLanguageFromXml(pathToDefenitionFile, 0);
            }
#pragma warning disable 0168
            catch (Exception e)
#pragma warning restore
            {
            }
        }

        void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            MiscTools.DeleteTempFile(m_tempFileName);
        }

        internal void ResetUnboundChanges()
        {
            Control.objectEditor.ResetUnboundChanges();
        }

        internal ProxyMethodParameters LoadTransaction(Transaction transaction, out ProxyMethodHeaders headers)
        {
            m_readOnly = false;

            object parametersClone = null;
            object headersClone = null;
            // Only the returned values and the out headers carry these clones. This method does
            // not place them in the editors.
            ObjectInitializer.Clone(transaction.Parameters, out parametersClone);
            ObjectInitializer.Clone(transaction.Headers, out headersClone);
            #region
            // A mode outside these three leaves the selected tab unchanged.
            switch (transaction.TransactionEditMode)
            {
                case TransactionEditMode.Form:
                    m_control.tabControl.SelectedTab = m_control.formTab;
                    break;
                case TransactionEditMode.Formatted:
                    m_control.tabControl.SelectedTab = m_control.formattedTab;
                    break;
                case TransactionEditMode.Raw:
                    m_control.tabControl.SelectedTab = m_control.rawTab;
                    break;
            }
            // The texts are set after the tab switch, which rebuilds them from the form when the
            // form tab is left.
            Headers = transaction.HttpRequestHeaders;
            SoapMessage = transaction.SoapRequestMessage;
            // The browser gets the message as stored, without the formatting SoapMessage applies.
            BrowserText = transaction.SoapRequestMessage;
            headers = (ProxyMethodHeaders)headersClone;
            return (ProxyMethodParameters)parametersClone;
            #endregion
        }

        /// <summary>
        ///  Insert Form tab to proper position
        /// </summary>
        private void UpdateTabs()
        {
            if(!m_formVisible)
                // Hide form tab
                m_control.tabControl.TabPages.Remove(m_control.formTab);
            else
            {
                // Show form tab
                if (!m_control.tabControl.TabPages.Contains(m_control.formTab))
                    DeleteAllTabsAndInsertInProperOrder();
            }
        }

        private void DeleteAllTabsAndInsertInProperOrder()
        {
            // Rebuilding the whole collection restores the order form, formatted, raw, browser,
            // which the index mapping in TransactionEditMode depends on.
            m_control.tabControl.TabPages.Clear();
            m_control.tabControl.Controls.Add(m_control.formTab);
            m_control.tabControl.Controls.Add(m_control.formattedTab);
            m_control.tabControl.Controls.Add(m_control.rawTab);
            m_control.tabControl.Controls.Add(m_control.browserTab);
        }

        private void GetMessageFromRawText()
        {
            // The first blank line splits headers from body. index > 0 means text starting with a
            // blank line is not split. SetRawText ends the headers with a line break and adds a
            // "\n", so the blank line is there whenever there are headers.
            int index = m_control.txtRaw.Text.IndexOf("\n\n");
            if (index > 0)
            {
                // Skips both line breaks; with no split, the old message stays. Example: for
                // "H\n\nM", index is 1 and the message is "M".
                m_rawSoapMessage = m_control.txtRaw.Text.Substring(index + 2);
            }
        }

        private void GetHeadersFromRawText()
        {
            int index = m_control.txtRaw.Text.IndexOf("\n\n");
            // For "H\n\nM", index 1 gives headers "H\n".
            if (index > 0)
            {
                // The headers keep their last line break, so that SetRawText puts the blank line
                // back.
                m_rawHeaders = m_control.txtRaw.Text.Substring(0, index + 1);
            }
        }

        private void SetRawText()
        {
            // Headers without a last line break get one, so that a blank line always parts them
            // from the message.
            string headers = m_rawHeaders;
            if (!string.IsNullOrEmpty(headers) && !headers.EndsWith("\n"))
                headers += "\n";
            // Null parts format as empty strings, so with neither part set the text is a single
            // "\n". That text has no blank line, so the getters then keep their old values.
            m_control.txtRaw.Text = string.Format("{0}\n{1}", headers, m_rawSoapMessage);
        }

        private string ReplaceRNbyN(string str)
        {
            // Null or empty input comes back unchanged. Only \r\n pairs are replaced, so a lone \r
            // stays.
            if (string.IsNullOrEmpty(str) == false)
                return str.Replace("\r\n", "\n");
            return str;
        }

        private void txtRaw_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_readOnly)
                e.Handled = true;
        }

        private void txtRaw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_readOnly)
                e.Handled = true;
        }

        private void txtFormatted_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_readOnly)
                e.Handled = true;
        }

        private void txtFormatted_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_readOnly)
                e.Handled = true;
        }

        private void SetReadPropeties(bool readOnly)
        {
            // The raw and formatted text boxes are not listed here because the key handlers guard
            // them instead.
            Control.objectEditor.ReadOnly = readOnly;
            Control.soapHeaderEditor.ReadOnly = readOnly;
            Control.soapFaultForm.ReadOnly = readOnly;
            Control.formattedHeaders.ReadOnly = readOnly;
        }

        private void SendRawTextChanged()
        {
            if (RawTextChanged != null)
                RawTextChanged(null, null);
        }

        private string GetFormatXml(string xml)
        {
            // Preprocessing with XmlDocument slows things a bit, but simplify the handling, because the 
            // content/structure of the input may be not known
            XmlDocument doc = new XmlDocument();  
            // With no resolver, external DTDs or entities named in the message are not fetched
            // while parsing.
            doc.XmlResolver = null;

            try
            {
                doc.LoadXml(xml);
            }
#pragma warning disable 0168
            catch (XmlException e)
#pragma warning restore
            {
                // Unparsable input comes back unchanged, so SoapMessage still shows the text.
                return xml;
            }

            // Parameters for handling the output
            Stream outStream = new MemoryStream();
            TextWriter outS = new StreamWriter(outStream);
            XmlTextWriter writer = new XmlTextWriter(outS);
             
            // Formatting option
            writer.Formatting = System.Xml.Formatting.Indented;
            
            // Write the content from the documents
            doc.WriteContentTo(writer);
            // Pushes the buffered text into the memory stream before it is read back.
            writer.Flush();            

            // Seek stream to the begining.
            TextReader readerS = new StreamReader(outStream);
            outStream.Position = 0; 
            return readerS.ReadToEnd();
        }

        internal void UpdateTabsFromRawTab()
        {
             // Each read of RawSoapMessage reparses txtRaw. The baselines are not updated, so
             // IsFreeEditDirty stays true after copying an edit.
             BrowserText = RawSoapMessage;
             FormattedHeaders = RawHeaders;
             FormattedSoapMessage = RawSoapMessage;
        }

        internal void UpdateTabsFromFormattedTab()
        {
            BrowserText = FormattedSoapMessage;
            // SetRawText adds a trailing line break to headers that lack one, so the raw text
            // still splits back into these two parts.
            RawHeaders = FormattedHeaders;
            RawSoapMessage = FormattedSoapMessage;
        } 
    }
}

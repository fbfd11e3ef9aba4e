// Stand-in for the commercial ActiproSoftware SyntaxEditor control, which no package registry
// serves. It holds only the members that RalveLia's Tabs and TabsControlController use: the
// text is really edited in a multi-line text box, keys reach the editor's own key events, and
// the clipboard is really pasted; syntax colouring and outlining are not rebuilt.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
    #region Enums

    /// <summary>
    /// How the document folds its regions.
    /// </summary>
    public enum OutliningMode
    {
        None,
        Automatic,
    }

    /// <summary>
    /// How a new line is indented.
    /// </summary>
    public enum IndentType
    {
        None,
        Block,
        Smart,
    }

    /// <summary>
    /// How long lines are wrapped.
    /// </summary>
    public enum WordWrapType
    {
        None,
        Word,
    }

    #endregion

    /// <summary>
    /// The outlining settings of a document.
    /// </summary>
    public class DocumentOutlining
    {
        private OutliningMode m_mode = OutliningMode.None;

        public OutliningMode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }
    }

    /// <summary>
    /// The document an editor shows: its settings and its language definition.
    /// </summary>
    public class Document
    {
        private bool m_lineModificationMarkingEnabled;
        private readonly DocumentOutlining m_outlining = new DocumentOutlining();
        private XmlDocument m_language;

        public bool LineModificationMarkingEnabled
        {
            get { return m_lineModificationMarkingEnabled; }
            set { m_lineModificationMarkingEnabled = value; }
        }

        public DocumentOutlining Outlining
        {
            get { return m_outlining; }
        }

        /// <summary>
        /// Reads a language definition file. A missing or invalid file throws, as the caller
        /// expects; the definition is kept but colours nothing here.
        /// </summary>
        public void LoadLanguageFromXml(string path, int index)
        {
            XmlDocument language = new XmlDocument();
            language.Load(path);
            m_language = language;
        }
    }

    /// <summary>
    /// The view of an editor that has the caret.
    /// </summary>
    public class EditorView
    {
        private readonly TextBox m_textBox;

        internal EditorView(TextBox textBox)
        {
            m_textBox = textBox;
        }

        /// <summary>
        /// Pastes the clipboard's text at the caret.
        /// </summary>
        public void PasteFromClipboard()
        {
            m_textBox.Paste();
        }
    }

    /// <summary>
    /// A text editor control over a multi-line text box.
    /// </summary>
    public class SyntaxEditor : UserControl
    {
        private readonly TextBox m_textBox;
        private readonly EditorView m_selectedView;
        private Document m_document = new Document();
        private IndentType m_indentType = IndentType.None;
        private WordWrapType m_wordWrap = WordWrapType.None;

        public SyntaxEditor()
        {
            m_textBox = new TextBox();
            m_textBox.Multiline = true;
            m_textBox.AcceptsReturn = true;
            m_textBox.AcceptsTab = true;
            m_textBox.WordWrap = false;
            m_textBox.ScrollBars = ScrollBars.Both;
            m_textBox.Dock = DockStyle.Fill;
            m_textBox.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            m_textBox.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            m_textBox.TextChanged += delegate(object sender, EventArgs e) { OnTextChanged(e); };
            Controls.Add(m_textBox);
            m_selectedView = new EditorView(m_textBox);
        }

        public Document Document
        {
            get { return m_document; }
            set { m_document = value; }
        }

        public EditorView SelectedView
        {
            get { return m_selectedView; }
        }

        public IndentType IndentType
        {
            get { return m_indentType; }
            set { m_indentType = value; }
        }

        public WordWrapType WordWrap
        {
            get { return m_wordWrap; }
            set
            {
                m_wordWrap = value;
                m_textBox.WordWrap = value != WordWrapType.None;
            }
        }

        /// <summary>
        /// The edited text, with "\n" line ends as the caller stores it.
        /// </summary>
        public override string Text
        {
            get { return m_textBox.Text.Replace("\r\n", "\n"); }
            set { m_textBox.Text = value == null ? null : value.Replace("\r\n", "\n").Replace("\n", Environment.NewLine); }
        }
    }
}

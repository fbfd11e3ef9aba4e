/*
 * Builds a scrolling form of rows for one object graph through reflection, and writes each edit
 * back into that graph. The public CreateControls clears the last build, then walks either a
 * response object (one tree per element when it is an array) or the request parameters. The
 * private CreateControls recurses through arrays and public fields and properties, picks an editor
 * for each type, and places each row absolutely by its nesting level and a running top. Editable
 * controls keep a Tag in their Tag property, and change handlers pass the new value to
 * Tag.SetValue with m_object by reference, so the root itself can be replaced. The type
 * enforcement box switches between loose and real types, snapshotting or restoring the object
 * through NodeTag, and then rebuilds; Add and Remove also rebuild all rows, so a caller sets
 * SelectedObject or Parameters first and then calls CreateControls.
 */
namespace RalveLia
{
    #region Namespaces

    using System.Collections.Generic;    
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using RalveLia.Framework;
    using RalveLia.Resources;
    using System.Xml.Serialization;
    using System.Text.RegularExpressions;

    #endregion

    public partial class ObjectEditor : UserControl
    {
        #region Constants

        /// <summary>
        /// Name of the instance field that reflection lists on every enum type beside its named
        /// constants; the enum list skips it so only the constants become items.
        /// </summary>
        private const string cEnumValueFieldName = "value__";
        /// <summary>
        /// Format in which date pickers write their value back, so the time of day is dropped and
        /// only year, month and day reach the object.
        /// </summary>
        private const string cXmlDateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Fallback shown by numeric boxes whose value is null, unparsable or outside the box's
        /// range; it equals zero.
        /// </summary>
        private static readonly decimal cDefaultDecimal = new decimal(0.00000);
        private const bool cDefaultBoolValue = false;
        /// <summary>
        /// Layout in pixels: editors are 200 by 21, each nesting level indents a row by 50, rows
        /// are 30 apart, and each row panel has 5 pixels of left padding.
        /// </summary>
        private const int cControlWidth = 200;
        private const int cControlHeight = 21;
        private const int cRightIndent = 50;
        private const int cRowHeight = 30;
        private const int cLeftPadding = 5;

        #endregion

        #region Fields

        /// <summary>
        /// Y coordinate of the row placed last; the build starts it one row above the display
        /// area's top, and each placement adds cRowHeight first.
        /// </summary>
        private int m_top;
        /// <summary>
        /// Set by every change handler through SetDirty; nothing in this class clears it after
        /// construction.
        /// </summary>
        private bool m_isDirty;
        private bool m_isEditable;
        /// <summary>
        /// Root of the edited graph; after Parameters is set it is the same array as
        /// m_parameters.Values, which Add_Click relies on to tell a parameter's own array from a
        /// nested one.
        /// </summary>
        private object m_object;
        /// <summary>
        /// Editor added last to the row being built; AddLeaveEmptyCheckbox enables or disables it,
        /// and for an array row that is the Add button.
        /// </summary>
        private Control m_currentControl;
        /// <summary>
        /// Row being built; its Tag holds false until AddCurrentPanelToControl places it on the
        /// editor, then true.
        /// </summary>
        private TableLayoutPanel m_currentPanel;
        /// <summary>
        /// Type enforcement box, created once in the constructor and kept across rebuilds; its
        /// Checked state steers type choice and editor kind even when the box is not shown.
        /// </summary>
        internal CheckBox m_unboundCheckBox;
        private bool m_isControlCreated;
        private Assembly m_assembly;
        private bool m_showInheretedMembers = true;
        private ProxyMethodParameters m_parameters;
        /// <summary>
        /// Every control made in the current build, the editor itself included, so the build can
        /// resume their layout and the next build can dispose them.
        /// </summary>
        private List<Control> m_controlList;
        private bool m_reduceSecondLevelIndent;
        /// <summary>
        /// Holds the enforcement state and the snapshot restored when enforcement is turned back
        /// on; it may be null, and every use checks.
        /// </summary>
        private NodeTag m_nodeTag;

        #endregion

        #region Properties

        /// <summary>
        /// Set after a build finishes without exception; the enforcement handler snapshots or
        /// restores the object only once this is true.
        /// </summary>
        public bool IsControlCreated
        {
            get
            {
                return m_isControlCreated;
            }
            set
            {
                m_isControlCreated = value;
            }
        }

        internal NodeTag NodeTag
        {
            get
            {
                return m_nodeTag;
            }
            set
            {
                m_nodeTag = value;
            }
        }

        /// <summary>
        /// When set, each row deeper than level 0 moves one indent step left, so level 1 rows share
        /// x 0 with level 0.
        /// </summary>
        public bool ReduceSecondLevelIndent
        {
            get
            {
                return m_reduceSecondLevelIndent;
            }
            set
            {
                m_reduceSecondLevelIndent = value;
            }
        }

        /// <summary>
        /// Read during the build: when false, only members declared on the type itself are listed,
        /// not those from base types.
        /// </summary>
        public bool ShowInheretedMembers
        {
            get
            {
                return m_showInheretedMembers;
            }
            set
            {
                m_showInheretedMembers = value;
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_isDirty;
            }
        }

        /// <summary>
        /// Inverse of m_isEditable; read while controls are built, so a change shows only after the
        /// next CreateControls.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !m_isEditable;
            }
            set
            {
                m_isEditable = !value;
            }
        }

        public object SelectedObject
        {
            get
            {
                // The edited object, with enforcement on or off; the copy kept on the node tag is
                // only the snapshot that turning enforcement on restores.
                return m_object;
            }
            set
            {
                m_object = value;
            }
        }

        /// <summary>
        /// Second place where RealTypeAttribute type names are looked up when Type.GetType cannot
        /// resolve them.
        /// </summary>
        internal Assembly ProxyAssembly
        {
            set
            {
                m_assembly = value;
            }
        }

        public ProxyMethodParameters Parameters
        {
            get
            {
                return m_parameters;
            }
            set
            {
                // A null value is ignored and the earlier parameters stay in place.
                if (value == null)
                    return;
                m_parameters = value;
                // The value array becomes the edited object, so writes through m_object land in
                // the parameter values themselves.
                this.SelectedObject = m_parameters.Values;
            }
        }

        #endregion

        #region 'Structors

        public ObjectEditor()
        {
            InitializeComponent();
            m_isDirty = false;
            m_isEditable = true;
            m_controlList = new List<Control>();
            this.DoubleBuffered = true;
            // At least 600 pixels wide and one row tall.
            this.MinimumSize = new Size(600, cRowHeight);

            m_unboundCheckBox = new CheckBox();
            // CheckedChanged, because Mono raises CheckStateChanged only for clicks, not when
            // Checked is set by code.
            m_unboundCheckBox.CheckedChanged +=
                new EventHandler(UnboundDataEditCheckBox_CheckedChanged);
        }

        #endregion

        #region Event Handlers

        private void ObjectEditor_Resize(object sender, EventArgs e)
        {
            // Keeps the enforcement box 170 pixels from the right edge and 5 pixels below the
            // visible top, offset by the scroll position, the same place
            // AddUnboundDataEditCheckBox gives it.
            if (m_unboundCheckBox != null)
                m_unboundCheckBox.Location =
                     new Point(this.ClientRectangle.Width - 170,
                     5 - this.VerticalScroll.Value);
        }

        #endregion

        #region Methods

        private void ClearControls()
        {
            // The rows of the last build are disposed, so their window handles go with them; the
            // type enforcement box is kept for the next build.
            foreach (Control c in m_controlList)
            {
                // The editor itself is on the list, added by CreateControls to balance its layout
                // suspension, and must not be disposed with its rows.
                if (c != this && c != m_unboundCheckBox)
                    c.Dispose();
            }
            m_controlList.Clear();
            // This also removes the enforcement box; AddUnboundDataEditCheckBox adds it back when
            // it is to be shown.
            this.Controls.Clear();
            // Lets queued window messages run before the new rows are built.
            Application.DoEvents();
            this.PerformLayout();
        }

        internal void CreateControls()
        {
            // Disable the check box while we're creating the controls, 
            //   so that the events triggered by creating the controls 
            //   don't cause flow problems.
            //
            try
            {
                if (m_unboundCheckBox != null)
                    m_unboundCheckBox.Enabled = false;

                this.SuspendLayout();
                this.BringToFront();
                ClearControls();

                // Without this reset the row and editor fields would still point at controls
                // disposed just above.
                m_currentPanel = null;
                m_currentControl = null;
                AddUnboundDataEditCheckBox();
                m_top = DisplayRectangle.Top - cRowHeight;

                if (m_object != null)
                {
                    // handle the response tab and requests if there is an exception in the code.
                    if (m_parameters == null)
                        CreateResponseControls();
                    else
                        CreateRequestControls();
                }

                // Added last so the loop below also balances the SuspendLayout called on the
                // editor above; ClearControls skips it when disposing.
                m_controlList.Add(this);

                // Resume the layout of all controls except
                // the panels - this will be done when the
                // panels are added to the main control
                //
                foreach (Control c in m_controlList)
                    c.ResumeLayout((c is TableLayoutPanel));
                // Mono sizes the auto-sized row panels only when the editor itself lays out.
                this.PerformLayout();

                this.AutoScroll = true;
                if (m_unboundCheckBox != null) m_unboundCheckBox.Enabled = true;
                // Not reached when the build throws; the catch below reports a warning and leaves
                // whatever rows were built so far.
                this.IsControlCreated = true;
            }
            catch (Exception)
            {
                Program.ProcessExceptionByCode(ErrorCodes.cObjectEditorError, Severity.Warning);
            }
        }

        private void CreateResponseControls()
        {
            // A response that is an array shows one tree per element, each at level 0; a null
            // element gets no rows and leaves no gap.
            if (m_object.GetType().IsArray)
            {
                // we are parsing array of objects.
                // we want to wrap each one of them
                // sperately with corresponding name
                // so the user gets a nested list
                //
                Array a = (Array)m_object;
                for (int i = 0; i < a.Length; i++)
                {
                    object o = a.GetValue(i);
                    if (o == null)
                        continue;

                    // Level 0 keeps these elements from getting a Remove button, which
                    // CreateControls adds only above level 0.
                    CreateControls(string.Empty, new Tag(o), o.GetType(), o, 0, true);
                }
            }
            else
            {
                CreateControls(string.Empty,
                    new Tag(m_object), m_object.GetType(), m_object, 0, false);
            }
        }

        private void CreateRequestControls()
        {
            for (int i = 0; i < m_parameters.Names.Length; i++)
            {
                Tag tag = new Tag(m_parameters.Values[i]);
                // With enforcement off each parameter is shown by its loose type; with it on, by
                // its real type.
                Type type = m_parameters.UnboundTypes[i];
                if (m_unboundCheckBox.Checked)
                    type = m_parameters.RealTypes[i];
                // The wrapping tag records the value array as instance and i as index; Add_Click
                // compares that instance with m_object to find a parameter's declared loose type.
                Tag parametersTag = new Tag(tag, m_parameters.Values, m_parameters.Values[i], i, type);
                CreateControls(m_parameters.Names[i], parametersTag, type, m_parameters.Values[i], 0, false);
            }
        }

        private void AddUnboundDataEditCheckBox()
        {
            // A read-only editor, or one with no object, never offers the switch.
            if (!m_isEditable || m_object == null)
                return;

            // Don't show the unbound editing checkbox if there are no parameters to send
            if (m_parameters != null && m_parameters.Names.Length == 0)
                return;

            m_unboundCheckBox.SuspendLayout();
            m_unboundCheckBox.AutoSize = true;
            m_unboundCheckBox.Text = RalveLia.Resources.Strings.txtEnableTypeEnforcement;
            m_unboundCheckBox.Height = cControlHeight;
            // The right anchor keeps the box at this distance from the right edge when the editor
            // widens.
            m_unboundCheckBox.Location =
                 new Point(this.ClientRectangle.Width - 170,
                 5 - this.VerticalScroll.Value);
            m_unboundCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // If this is a Request tab, show an option to use unbound controls
            // If this is a Response tab, leave the controls unchecked
            this.Controls.Add(m_unboundCheckBox);
            m_controlList.Add(m_unboundCheckBox);
        }

        private void CreateNewPanel()
        {
            // A one-row table that grows by columns as controls are added; Tag false marks it as
            // not yet placed, and it is listed for layout resume and disposal even if it is never
            // placed.
            m_currentPanel = new TableLayoutPanel();
            m_currentPanel.SuspendLayout();
            m_currentPanel.Tag = false;
            m_currentPanel.Height = cControlHeight;
            m_currentPanel.AutoSize = true;
            m_currentPanel.RowCount = 1;
            m_currentPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            m_controlList.Add(m_currentPanel);
        }

        private void CreateControls(string name, Tag tag, Type type, object o, int level, bool arrayMemeber)
        {
            // Every value, leaf or not, gets a row with a name label and a schema type label; a
            // leaf row is placed once its editor has been added.
            CreateNewPanel();

            AddFieldName(name, type, level);

            // An element of an editable nested array gets a Remove button, and its row is placed
            // now so a complex element still shows its header line.
            if (arrayMemeber && level > 0 && m_isEditable)
            {
                AddArrayRemoveButton(tag);
                AddCurrentPanelToControl(level);
            }

            // Byte arrays are kept out of the array branch, so they are edited as one base64 text
            // box instead of one row per byte.
            if (type.IsArray && type.FullName != typeof(byte[]).FullName)
            {
                RollOverArrayElements(tag, type.GetElementType(), o, level);
            }
            else if (type.IsByRef && (type.GetElementType().IsArray &&
                type.GetElementType().FullName != typeof(byte[]).FullName))
            {
                // A by-reference array, such as a ref int[] parameter, is unwrapped twice: once
                // from the reference and once to its element type.
                RollOverArrayElements(tag, type.GetElementType().GetElementType(), o, level);
            }
            else if (type.FullName == typeof(byte[]).FullName)
            {
                AddDataField(tag, type, o, level);
                AddCurrentPanelToControl(level);
            }
            else if (Tools.IsSystemType(type))
            {
                AddDataField(tag, type, o, level);
                AddCurrentPanelToControl(level);
            }
            else if (!Tools.IsSystemType(type) && !Tools.IsEnumType(type))
            {
                // A complex value's own row is placed only in the array member case above;
                // otherwise only its members' rows appear, one level deeper.
                RollOverProperties(type, o, level);
            }
            else if (type.IsEnum)
            {
                AddEnumType(tag, type, o);
                AddCurrentPanelToControl(level);
            }
        }

        private void AddEnumType(Tag tag, Type type, object o)
        {
            // With enforcement on, an enum gets a list of its constants; with it off, it is edited
            // as free text.
            if (m_unboundCheckBox.Checked)
                AddEnumTypeBound(tag, type, o);
            else
                AddEnumTypeUnbound(tag, type, o);
        }

        private void AddEnumTypeBound(Tag tag, Type type, object o)
        {
            ComboBox c = new ComboBox();
            c.SuspendLayout();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Margin = new System.Windows.Forms.Padding(0);
            c.Tag = tag;

            // GetFields without flags returns the public constants plus the value field skipped
            // below; GetValue ignores o for the constants because they are static.
            FieldInfo[] infos = type.GetFields();
            for (int i = 0; i < infos.Length; i++)
            {
                if (infos[i].Name.Equals(cEnumValueFieldName))
                    continue;

                c.Items.Add(infos[i].GetValue(o));
            }

            int index = 0;

            // serialize selected item to match value to 
            // appropriate item in the combo box. 
            if (o != null)
            {
                // Items are matched by their text, so a value whose ToString is Red selects the
                // item Red; a null or unmatched value leaves the first item selected.
                for (int i = 0; i < c.Items.Count; i++)
                {
                    if (c.Items[i].ToString().Equals(o.ToString()))
                    {
                        index = i;
                        break;
                    }
                }
            }

            if (infos.Length > 0)
                c.SelectedIndex = index;

            // The handler runs once right away, so the shown item is written back even when o was
            // null or unmatched.
            if (m_isEditable)
            {
                c.SelectedIndexChanged += new EventHandler(EnumComboBox_SelectedIndexChanged);
                EnumComboBox_SelectedIndexChanged(c, null);
            }

            c.Enabled = m_isEditable;
            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddEnumTypeUnbound(Tag tag, Type type, object o)
        {
            AddTextControl(tag, o);
        }

        private void AddCurrentPanelToControl(int level)
        {
            if (m_currentPanel.Controls.Count > 0)
            {
                // A placed row is never placed twice, so a leaf array member's row, placed early
                // for its Remove button, comes back here after its editor is added without moving.
                if ((bool)m_currentPanel.Tag) return; // add only if hasn't added yet
                // With DisplayRectangle.Top at 0, m_top starts at -30, and the first three rows
                // land at 0, 30 and 60.
                m_top += cRowHeight;

                // For example, a level 2 row lands at x 100, or at x 50 with
                // ReduceSecondLevelIndent; level 0 is never shifted.
                if (level == 0 || !this.m_reduceSecondLevelIndent)
                    m_currentPanel.Location = new Point(level * cRightIndent, m_top);
                else
                    m_currentPanel.Location = new Point((level - 1) * cRightIndent, m_top);

                m_currentPanel.Tag = true;
                m_currentPanel.Padding = new System.Windows.Forms.Padding(cLeftPadding, 0, 0, 0);
                this.Controls.Add(m_currentPanel);
            }
        }

        private void AddDataField(Tag tag, Type type, object o, int level)
        {
            // Picks the editor by exact type: bool gets a True/False list, byte and the signed
            // integer types a spinner bounded by the type's range, string a text box, DateTime a
            // date picker, byte[] a base64 box, and any other type, such as double or uint, a
            // validated text box.
            if (type == typeof(bool))
                AddBoolControl(tag, o);
            else if (type == typeof(byte))
                AddNumberControl(tag, o, byte.MinValue, byte.MaxValue);
            else if (type == typeof(Int16))
                AddNumberControl(tag, o, Int16.MinValue, Int16.MaxValue);
            else if (type == typeof(int))
                AddNumberControl(tag, o, int.MinValue, int.MaxValue);
            else if (type == typeof(long))
                AddNumberControl(tag, o, long.MinValue, long.MaxValue);
            else if (type == typeof(sbyte))
                AddNumberControl(tag, o, sbyte.MinValue, sbyte.MaxValue);
            else if (type == typeof(string))
                AddTextControl(tag, o);
            else if (type == typeof(DateTime))
                AddDateTimeControl(tag, o);
            else if (type == typeof(byte[]))
                AddBase64BinaryControl(tag, o);
            else
                AddDefaultControl(tag, o, type);

            // The leave-empty box toggles whichever editor was just made, which m_currentControl
            // now holds.
            AddLeaveEmptyCheckbox(tag, m_currentControl, type);
        }

        private void AddBase64BinaryControl(Tag tag, object o)
        {
            TextBox c = new TextBox();
            c.SuspendLayout();
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);
            c.Enabled = m_isEditable;
            string tmpString = string.Empty;
            // A null value throws inside the try and leaves the box empty; a byte array is shown
            // as base64, and any other value, such as text this box wrote earlier, as its
            // ToString.
            try
            {                
                if(o.GetType().Equals(typeof(byte[])))
                    tmpString = Convert.ToBase64String((byte[])o);
                else
                    tmpString = o.ToString();
            }
            catch (Exception) { }
            if (m_isEditable)
                c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateBase64Text);
            c.Tag = tag;
            // The text is set before TextChanged is attached, so filling the box does not write
            // back.
            c.Text = tmpString;
            c.TextChanged += new EventHandler(base64Text_TextChanged);
            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);            
        }

        private void ValidateBase64Text(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only checked with enforcement on; with it off any text is accepted.
            if (!m_unboundCheckBox.Checked)
                return;

            TextBox c = (TextBox)sender;
            // The pattern rejects characters outside the base64 alphabet, and decoding then
            // rejects bad lengths or padding: abc passes the pattern but fails to decode, because
            // its length is not a multiple of four.
            bool showMessage = !Regex.IsMatch(c.Text, "^[a-zA-Z0-9=+/]+$");
            if (!showMessage)
            {
                try
                {
                    Convert.FromBase64String(c.Text);
                }
                catch (Exception)
                {
                    showMessage = true;
                }
            }


            // Empty text always passes; Cancel keeps focus in the box until the text is fixed.
            e.Cancel = showMessage & (c.Text != "");
            if (showMessage & (c.Text != ""))
               MessageBox.Show(
                   c.Text + "\n" + Strings.msgErrorConvertToBase64Binary,
                   "",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Stop);
        }

        void base64Text_TextChanged(object sender, EventArgs e)
        {
            SetDirty();
            TextBox c = (TextBox)sender;
            Tag tag = (Tag)c.Tag;
            try
            {                
                // The text itself, not decoded bytes, is passed to the tag; an exception from the
                // tag is swallowed and the box keeps the text.
                tag.SetValue(ref m_object, c.Text);
            }
            catch (Exception) { }
        }

        private void RollOverArrayElements(Tag tag, Type elementType, object o, int level)
        {
            Array a = (Array)o;
            // In an editable view the array's row gets an Add button and a leave-empty box that
            // toggles that button, and the row is placed before its elements.
            if (level >= 0 && m_isEditable)
            {
                AddArrayAddButton(tag);
                AddLeaveEmptyCheckbox(tag, m_currentControl, typeof(Array));
                AddCurrentPanelToControl(level);
            }

            // A null array keeps its row and Add button but has no element rows.
            if (a == null)
                return;

            for (int i = 0; i < a.Length; i++)
            {
                object o1 = a.GetValue(i);
                // Each element's tag records the parent tag, the array and the index, which
                // Remove_Click uses to rebuild the array without that element and write it back
                // through the parent.
                Tag t = new Tag(tag, o, o1, i, elementType);
                CreateControls(string.Empty, t, elementType, o1,
                    level + 1, true);
            }
        }

        private void RollOverProperties(Type type, object o, int level)
        {
            // A by-reference parameter type is listed through the type it refers to.
            if (type.IsByRef)
                type = type.GetElementType();

            // A null object shows no member rows.
            if (o == null)
                return;

            BindingFlags flags =
                   BindingFlags.Instance |
                   BindingFlags.Public;

            // Don't show inherited members
            BindingFlags flagsNoInherited =
                   BindingFlags.DeclaredOnly |
                   BindingFlags.Instance |
                   BindingFlags.Public;

            // Fields are listed before properties, each one level deeper; reading a property calls
            // its getter.
            FieldInfo[] fis = type.GetFields(m_showInheretedMembers ? flags : flagsNoInherited);

            foreach (FieldInfo info in fis)
            {
                object fieldValue = info.GetValue(o);
                Type fieldType = GetFieldType(info);

                // A member whose real type name cannot be resolved is left out.
                if (fieldType == null)
                    continue;

                CreateControls(info.Name, new Tag(info, o, fieldValue), fieldType,
                    fieldValue, level + 1, false);
            }

            PropertyInfo[] pis = type.GetProperties(m_showInheretedMembers ? flags : flagsNoInherited);

            foreach (PropertyInfo info in pis)
            {
                object propertyValue = info.GetValue(o, null);
                Type propertyType = GetPropertyType(info);

                if (propertyType == null)
                    continue;

                CreateControls(info.Name, new Tag(info, o, propertyValue), propertyType,
                    propertyValue, level + 1, false);
            }
        }

        private Type GetPropertyType(PropertyInfo property)
        {
            object[] atts = property.GetCustomAttributes(typeof(RealTypeAttribute), false);
            // The RealTypeAttribute name replaces the declared type when enforcement is on or in
            // response mode; with enforcement off in request mode the declared type is used. The
            // name is looked up with Type.GetType, then in the proxy assembly.
            if ((m_unboundCheckBox.Checked || m_parameters == null) && atts.Length > 0)
            {
                RealTypeAttribute att = (RealTypeAttribute)atts[0];
                Type type = null;
                type = Type.GetType(att.TypeName);
                if (type == null)
                    type = m_assembly.GetType(att.TypeName);
                return type;
            }
            else
                return property.PropertyType;
        }

        private Type GetFieldType(FieldInfo field)
        {
            object[] atts = field.GetCustomAttributes(typeof(RealTypeAttribute), false);
            // Same rule as GetPropertyType, applied to fields.
            if ((m_unboundCheckBox.Checked || m_parameters == null) && atts.Length > 0)
            {
                RealTypeAttribute att = (RealTypeAttribute)atts[0];
                Type type = null;
                type = Type.GetType(att.TypeName);
                if (type == null && m_assembly != null)
                    type = m_assembly.GetType(att.TypeName);
                return type;
            }
            else
                return field.FieldType;
        }

        private void AddDefaultControl(Tag tag, object o, Type type)
        {
            TextBox c = new TextBox();
            c.SuspendLayout();
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);

            try
            {
                // An empty text for a value type becomes 0 in both the box and the tag, so a value
                // type never starts blank.
                if (o.ToString().Equals(string.Empty))
                {
                    if (type.IsValueType)
                    {
                        o = "0";
                        tag.Value = "0";
                    }
                }

                c.Text = (string)Convert.ChangeType(o, typeof(string));
            }
            catch (NullReferenceException)
            {
                // A null value fails at ToString and leaves the box empty; any other conversion
                // failure shows the value's ToString.
                c.Text = string.Empty;
            }
            catch (Exception)
            {
                c.Text = o.ToString();
            }

            c.Margin = new System.Windows.Forms.Padding(0);
            // Only an editable box gets its tag and handlers; a read-only one is disabled and
            // writes nothing back.
            if (m_isEditable)
            {
                c.Tag = tag;
                c.TextChanged += new EventHandler(DefaultControl_TextChanged);
                // Validators are chosen by the lower-cased CLR type name, so UInt32 matches
                // uint32; other types get no check.
                switch (type.Name.ToLower())
                {
                    case "double":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateDouble);
                        break;
                    case "decimal":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateDecimal);
                        break;
                    case "single":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateFloat);
                        break;
                    case "uint32":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateUInt);
                        break;
                    case "uint64":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateULong);
                        break;
                    case "uint16":
                        c.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateUShort);
                        break;

                }


                // Writing the start text back once makes the object hold the text as shown, for
                // example 0 in place of an empty value.
                if (o != null)
                    DefaultControl_TextChanged(c, null);
            }
            else
                c.Enabled = m_isEditable;

            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        void ValidateDouble(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Commas become dots in the box, which fires TextChanged and writes the dotted text to
            // the object. The check then parses with dots turned back to commas under the current
            // culture, so 1,5 is shown and stored as 1.5.
            t.Text = t.Text.Replace(',', '.');
            double value;
            bool ok = double.TryParse(t.Text.Replace('.', ','), out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToDouble,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                // Cancelling keeps focus in the box until the text parses.
                e.Cancel = true;
            }
            
        }

        void ValidateDecimal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Same comma and dot handling as ValidateDouble, checked as a decimal.
            t.Text = t.Text.Replace(',', '.');
            Decimal value;
            bool ok = decimal.TryParse(t.Text.Replace('.', ','), out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToDecimal,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                e.Cancel = true;
            }
            
        }

        void ValidateFloat(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Same comma and dot handling as ValidateDouble, checked as a float.
            t.Text = t.Text.Replace(',', '.');
            float value;
            bool ok = float.TryParse(t.Text.Replace('.', ','), out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToFloat,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                e.Cancel = true;
            }
            
        }

        void ValidateUInt(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            uint value;
            // Parsed as typed, with no separator swapping; -1, or a value above the type's
            // maximum, fails.
            bool ok = uint.TryParse(t.Text, out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToUInt,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                e.Cancel = true;
            }            
        }

        void ValidateUShort(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            ushort value;
            // For example, 70000 fails because it is above 65535.
            bool ok = ushort.TryParse(t.Text, out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToUShort,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                e.Cancel = true;
            }
        }

        void ValidateULong(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = (TextBox)sender;
            ulong value;
            // Negative numbers fail, as in the other unsigned checks.
            bool ok = ulong.TryParse(t.Text, out value);
            if (!ok)
            {
                MessageBox.Show(
                    t.Text + "\n" + Strings.msgErrorConvertToULong,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                e.Cancel = true;
            }
        }

        private void AddDateTimeControl(Tag tag, object o)
        {
            DateTimePicker c = new DateTimePicker();
            c.SuspendLayout();
            c.Margin = new System.Windows.Forms.Padding(0);
            c.Format = DateTimePickerFormat.Short;
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);
            c.Tag = tag;

            // Text that does not convert to a date, or a date outside the picker's range, shows
            // the current date instead.
            try
            {
                c.Value = Convert.ToDateTime(o);
            }
            catch (Exception)
            {
                c.Value = DateTime.Now;
            }

            if (m_isEditable)
            {
                c.ValueChanged += new EventHandler(DateTimePicker_ValueChanged);
                // The picker's value is written back once, as year-month-day text, and only when a
                // value was present.
                if (o != null)
                    DateTimePicker_ValueChanged(c, null);
            }

            c.Enabled = m_isEditable;
            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddTextControl(Tag tag, object o)
        {
            TextBox c = new TextBox();
            c.SuspendLayout();
            c.Margin = new System.Windows.Forms.Padding(0);
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);

            string s = string.Empty;
            if (o != null)
                s = o.ToString();
            c.Text = s;
            c.Multiline = true;

            // Unlike the other editors, the start text is not written back here.
            if (m_isEditable)
            {
                c.Tag = tag;
                c.TextChanged += new EventHandler(Text_TextChanged);
            }
            else
            {
                // A read-only box stays enabled but cannot be edited, so its text can still be
                // selected; it gets no tag and writes nothing back.
                c.ReadOnly = !m_isEditable;
            }

            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddNumberControl(Tag tag, object o, long min, long max)
        {
            NumericUpDown c = new NumericUpDown();
            c.SuspendLayout();
            c.Margin = new System.Windows.Forms.Padding(0);
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);
            c.Minimum = min;
            c.Maximum = max;
            c.Tag = tag;

            try
            {
                // A null value, unparsable text or a number outside min and max falls back to
                // zero: for a byte, 300 parses, but the box rejects it.
                c.Value = decimal.Parse(o.ToString());
            }
            catch (Exception)
            {
                c.Value = cDefaultDecimal;
            }

            if (m_isEditable)
            {
                c.ValueChanged += new EventHandler(Numeric_ValueChanged);
                // Leave commits typed digits that ValueChanged has not yet seen.
                c.Leave += new EventHandler(Numeric_Leave);
                // Writes the start value back once, as the decimal that ValueChanged always
                // passes.
                if (o != null)
                    Numeric_ValueChanged(c, null);
            }
            c.ReadOnly = !m_isEditable;

            c.Enabled = m_isEditable;
            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddBoolControl(Tag tag, object o)
        {
            ComboBox c = new ComboBox();
            c.SuspendLayout();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Margin = new System.Windows.Forms.Padding(0);
            c.Items.AddRange(new object[] { "False", "True" });
            c.Size = new System.Drawing.Size(cControlWidth, cControlHeight);
            c.Tag = tag;

            bool b = false;

            // 1 and 0 map to true and false; other text goes through bool.TryParse, which ignores
            // case, and null or unparsable text shows False.
            if (o == null)
                b = false;
            else if (o.ToString().Equals("1"))
                b = true;
            else if (o.ToString().Equals("0"))
                b = false;
            else if (!bool.TryParse(o.ToString(), out b))
                b = false;

            if (b) c.SelectedIndex = 1;
            else c.SelectedIndex = 0;

            if (m_isEditable)
            {
                c.SelectedIndexChanged += new EventHandler(ComboBox_SelectIndexChanged);
                // The selected item, the text True or False, is written back once when a value was
                // present.
                if (o != null)
                    ComboBox_SelectIndexChanged(c, null);
            }

            c.Enabled = m_isEditable;
            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddArrayAddButton(Tag tag)
        {
            Button c = new Button();
            c.SuspendLayout();
            c.Margin = new System.Windows.Forms.Padding(0);
            // Right padding is a twentieth of the editor width, 10 pixels.
            c.Padding = new System.Windows.Forms.Padding(0, 0, cControlWidth / 20, 0);
            c.Size = new System.Drawing.Size(60, 30);
            c.Text = Strings.btnAdd;
            c.Tag = tag;
            c.Click += new EventHandler(Add_Click);

            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddArrayRemoveButton(Tag tag)
        {
            Button c = new Button();
            c.SuspendLayout();
            // A 10 pixel right margin separates the button from the next control in the row.
            c.Margin = new System.Windows.Forms.Padding(0, 0, cControlWidth / 20, 0);
            c.Size = new System.Drawing.Size(60, 30);
            c.Text = Strings.btnRemove;
            c.Tag = tag;
            c.Click += new EventHandler(Remove_Click);

            m_currentPanel.Controls.Add(c);
            m_currentControl = c;
            m_controlList.Add(c);
        }

        private void AddFieldName(string name, Type type, int level)
        {
            Label l1 = new Label();
            Label l2 = new Label();

            l1.SuspendLayout();
            l2.SuspendLayout();
            
            l1.Margin = new System.Windows.Forms.Padding(0);
            l1.Text = String.Format("{0}", name);
            l1.AutoSize = true;
            l1.MinimumSize = new System.Drawing.Size(60, cControlHeight);
            l1.Dock = DockStyle.Fill;
            l1.TextAlign = ContentAlignment.MiddleLeft;

            l2.Margin = new System.Windows.Forms.Padding(0);
            l2.Text = String.Format("({0})", GetXsdTypeName(type));
            l2.ForeColor = SystemColors.GrayText;
            l2.AutoSize = true;
            l2.MinimumSize = new System.Drawing.Size(60, cControlHeight);
            l2.Dock = DockStyle.Fill;
            l2.TextAlign = ContentAlignment.MiddleLeft;

            // Each label goes into the next free column, counted from the controls already in the
            // row; the type label shows the schema name in grey.
            m_currentPanel.Controls.Add(l1, m_currentPanel.Controls.Count, 0);
            m_currentPanel.Controls.Add(l2, m_currentPanel.Controls.Count, 0);

            m_controlList.Add(l1);
            m_controlList.Add(l2);
        }

        private string GetXsdTypeName(Type type)
        {
            XmlTypeMapping mapping = null;
            try
            {
                // The SOAP importer gives the schema element name for the type; a type it cannot
                // map shows its CLR name instead.
                mapping = new SoapReflectionImporter().ImportTypeMapping(type);
            }
            catch (Exception)
            {
                return type.Name;
            }

            return mapping.XsdElementName;
        }

        private void AddLeaveEmptyCheckbox(Tag tag, Control control, Type type)
        {
            // Only offered with enforcement off and in an editable view.
            if (m_unboundCheckBox.Checked || !m_isEditable) return;

            CheckBox c = new CheckBox();
            c.SuspendLayout();
            c.Size = new System.Drawing.Size(cControlWidth / 10, cControlHeight);
            c.Margin = new System.Windows.Forms.Padding(0);
            // Checked means a value is present; a null value starts unchecked, with its editor
            // disabled.
            c.Checked = !(tag.Value == null);
            
            control.Enabled = !(tag.Value == null);
            c.Tag = new LeaveEmptyCheckBoxTag(tag, control);
            c.CheckedChanged += new EventHandler(LeaveEmptyCheckBox_CheckedChanged);
            // Requested at column 0 of the row, ahead of the labels.
            m_currentPanel.Controls.Add(c, 0, 0);
            m_controlList.Add(c);
        }

        private void UnboundDataEditCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_isEditable) return;
            SetDirty();

            object copy = null;
            // Before the first build there is nothing to snapshot or restore.
            if (this.IsControlCreated)
            {
                // Turning enforcement on restores the snapshot and replaces edits made while it
                // was off; turning it off first clones the object as it stands, so that state can
                // be restored later.
                if (m_unboundCheckBox.Checked)
                    ResetUnboundChanges();
                else
                {
                    ObjectInitializer.Clone(m_object, out copy);
                    if (NodeTag != null) NodeTag.ObjectUnboundCopy = copy;
                }
            }

            // The state is recorded and the rows rebuilt only after the object is swapped, since
            // the build reads both m_object and the box.
            if (NodeTag != null) NodeTag.IsUnbound = !m_unboundCheckBox.Checked;
            CreateControls();
        }

        public void ResetUnboundChanges()
        {
            // if object is null or there was no unbound data typing changes, return
            if (NodeTag == null || NodeTag.ObjectUnboundCopy == null)
                return;

            // The snapshot is cloned, not used directly, so it stays intact for later toggles.
            ObjectInitializer.Clone(NodeTag.ObjectUnboundCopy, out m_object);
            // In request mode the parameter values are replaced too, keeping them the same array
            // as m_object; this needs the snapshot to be an object array.
            if (m_parameters != null)
                m_parameters.Values = (object[])m_object;
        }

        private void LeaveEmptyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetDirty();
            CheckBox c = (CheckBox)sender;
            LeaveEmptyCheckBoxTag tag = (LeaveEmptyCheckBoxTag)c.Tag;

            if (c.CheckState != CheckState.Checked)
            {
                // #1 case handled - whenever leave empty checkbox is 
                // unchecked set tag value to null so it would be 
                // serialized as: 'content', attr1="abc", attr2="123" /

                // #2 case handled - whenever the main element 
                // has checkbox (force to enter valid data)
                // this onewould really mean that you must enter all the 
                // non-null items of the main element to ling it not null

                // #3 case handled - clearing main combo box selected
                // element set all of its sub-elements context value to null, so
                // they won't be appended to the request

                tag.Control.Text = "";
                tag.Tag.SetValue(ref m_object, null);
                tag.Control.Enabled = false;

                // recreate controls cases #2 and #3
                if (tag.Tag.Value.GetType().IsArray)
                    CreateControls();

            }
            else
            {
                // Checking creates a fresh default value of the tag's element type, stores it both
                // on the tag and through SetValue, and enables the editor again.
                object o = null;
                ObjectInitializer.Initialize(tag.Tag.ElementType, out o);                
                tag.Tag.Value = o;
                tag.Tag.SetValue(ref m_object, o);
                tag.Control.Enabled = true;
            }
        }

        private void ComboBox_SelectIndexChanged(object sender, EventArgs e)
        {
            SetDirty();
            ComboBox control = (ComboBox)sender;
            Tag tag = (Tag)control.Tag;
            // Writes the chosen item through the tag; for a bool that is the text True or False.
            tag.SetValue(ref m_object, control.SelectedItem);
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            SetDirty();
            NumericUpDown control = (NumericUpDown)sender;
            Tag tag = (Tag)control.Tag;
            // Passes the spinner value, a decimal, to the tag.
            tag.SetValue(ref m_object, control.Value);           
        }

        /// <summary>
        /// Mono's NumericUpDown keeps typed digits in its text until Enter is pressed; leaving
        /// the box commits them.
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            NumericUpDown control = (NumericUpDown)sender;
            decimal value;
            // Out-of-range or unparsable text is left in the box uncommitted; for a byte box, 300
            // is not committed.
            if (decimal.TryParse(control.Text, out value) && value >= control.Minimum && value <= control.Maximum)
                control.Value = value;
        }

        private void DefaultControl_TextChanged(object sender, EventArgs e)
        {
            SetDirty();
            TextBox control = (TextBox)sender;
            Tag tag = (Tag)control.Tag;
            try
            {
                // An exception from the tag is swallowed and the box keeps the text.
                tag.SetValue(ref m_object, control.Text);
            }
            catch (Exception) { }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            SetDirty();
            TextBox control = (TextBox)sender;
            Tag tag = (Tag)control.Tag;
            // Unlike DefaultControl_TextChanged, an exception from the tag is not caught here.
            tag.SetValue(ref m_object, control.Text);
        }

        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetDirty();
            DateTimePicker control = (DateTimePicker)sender;
            Tag tag = (Tag)control.Tag;
            // Only the date part reaches the object, as year-month-day text.
            tag.SetValue(ref m_object, control.Value.ToString(cXmlDateFormat));
        }

        private void Add_Click(object sender, EventArgs e)
        {
            SetDirty();
            Button control = (Button)sender;
            Tag tag = (Tag)control.Tag;
            Array oArray = (Array)tag.Value;
            // An array left empty grows from an empty one of its declared type: the loose type of
            // a parameter, or the member's own type.
            if (oArray == null)
            {
                Type arrayType = (tag.Instance == m_object && m_parameters != null) ?
                    m_parameters.UnboundTypes[tag.Index] : tag.ElementType;
                object emptyArray;
                ObjectInitializer.Initialize(arrayType, out emptyArray);
                oArray = (Array)emptyArray;
            }
            // Arrays have a fixed length, so a new one, one element longer, is made and filled: a
            // length 2 array becomes length 3, with the old elements at 0 and 1 and a fresh
            // default element at 2.
            Array cloneArray = (Array)Activator.CreateInstance(oArray.GetType(), oArray.Length + 1);
            oArray.CopyTo(cloneArray, 0);
            object o;
            ObjectInitializer.Initialize(oArray.GetType().GetElementType(), out o);
            cloneArray.SetValue(o, cloneArray.Length - 1);
            // Writing the new array back and rebuilding shows the added row.
            tag.SetValue(ref m_object, cloneArray);
            this.CreateControls();
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            SetDirty();
            Button control = (Button)sender;
            Tag tag = (Tag)control.Tag;
            // The tag belongs to an element row, so its instance is the containing array and its
            // index is the element to drop.
            Array oArray = (Array)tag.Instance;
            Array cloneArray = (Array)Activator.CreateInstance(oArray.GetType(), oArray.Length - 1);

            int count = 0;
            // Removing index 1 of a length 3 array copies elements 0 and 2 into a length 2 array.
            for (int i = 0; i < oArray.Length; i++)
            {
                if (i != tag.Index)
                {
                    cloneArray.SetValue(oArray.GetValue(i), count++);
                }
            }

            // The new array goes through the parent tag, the array's own row, because the
            // element's tag points into the old array.
            tag.ParentTag.SetValue(ref m_object, cloneArray);
            CreateControls();
        }

        private void EnumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDirty();
            ComboBox combo = (ComboBox)sender;
            Tag tag = (Tag)combo.Tag;
            // Writes the chosen enum constant itself, not its text.
            tag.SetValue(ref m_object, combo.SelectedItem);
        }

        private void SetDirty()
        {
            m_isDirty = true;
        }

        #endregion
    }
}

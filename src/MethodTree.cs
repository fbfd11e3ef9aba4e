/*
 * Builds and maintains a tree view of a loaded WSDL: a root node for the file, then services,
 * ports with SOAP bindings, operations, and transaction nodes added under operations. CreateTree
 * must run first, because it stores the service description, form and root proxy that later
 * methods read. Each node's Tag holds a NodeTag whose type and object drive every later lookup and
 * cast. Selection changes reach OnAfterSelect, which wraps the tagged object in a property-grid
 * proxy and raises SetObjectInfoEvent and ShowElement. Operation nodes show their transaction
 * count as a bracketed suffix, which the add and remove methods keep in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using RalveLia.Framework;
using System.Web.Services.Description;
using RalveLia.Resources;
using System.Web.Services;
using System.Windows.Forms;


namespace RalveLia
{
    internal class MethodTree
    {
        #region Constant data =================================================
        
        /// <summary>
        /// Image indexes into the image strip the constructor loads, one per node kind: WSDL root,
        /// service, port, operation and transaction.
        /// </summary>
        private const int cWSDLNodeImageIndex               = 8;
        private const int cServiceNodeImageIndex            = 9;
        private const int cPortNodeImageIndex               = 10;
        private const int cOperationNodeImageIndex          = 11;
        private const int cTransactionNodeImageIndex        = 12;
        
        private TreeView                                    m_treeView                      = null;
        private System.Uri                                  m_wsdlUri                       = null;
        /// <summary>
        /// Set by CreateTree; the binding and port type lookups search this description and its
        /// collection.
        /// </summary>
        private ServiceDescription                          m_serviceDescription            = null;
        /// <summary>
        /// Supplies the operation and transaction context menus, so CreateTree must have stored it
        /// before any node is built.
        /// </summary>
        private MainForm                                    m_form                          = null;
        private ImageList                                   m_treeImageList                 = null;
        /// <summary>
        /// Sent with SetObjectInfoEvent whenever the root node is selected.
        /// </summary>
        private WSDLNamePropertyGridProxy                   m_wsdlNamePropertyGridProxy     = null;

        #endregion

        #region Events ========================================================
        /// <summary>
        /// Both events are raised only from OnAfterSelect, through the Send helpers, which do
        /// nothing when no handler is attached.
        /// </summary>
        internal event EventHandler<TreeNodeElementEventArgs> ShowElement;
        internal event EventHandler<SetObjectInfoEventArgs> SetObjectInfoEvent;
        #endregion
        #region Properties ================================================================
        /// <summary>
        /// Same as SelectedNode: both read and write the tree view's own selection.
        /// </summary>
        public TreeNode ClickedNode
        {
            get { return this.SelectedNode; }
            set { this.SelectedNode = value; }
        }

        internal TreeNode SelectedNode
        {
            get { return m_treeView.SelectedNode; }
            set { m_treeView.SelectedNode = value; }
        }

        internal TreeView TreeView
        {
            get { return m_treeView; }
        }

        internal string CurrentMethodName
        {
            // Valid only while an operation node is selected, since the tag object is cast
            // straight to Operation.
            get { return ((System.Web.Services.Description.Operation)((NodeTag)SelectedNode.Tag).Object).Name; }
        }

        internal string CurrentMethodBindingType
        {
            get
            {
                // Returns the binding name stored on the port node's tag. With a transaction
                // selected its parent is an operation, so the port is two levels up; with an
                // operation selected the parent is the port itself.
                NodeTag parentTag = (NodeTag)this.ClickedNode.Parent.Tag;
                if (parentTag.Type == ElementType.Operation)
                {
                    NodeTag portTag = (NodeTag)this.ClickedNode.Parent.Parent.Tag;
                    return (string)portTag.Object;
                }
                return (string)parentTag.Object;
            }
        }

        internal System.Uri WSDLUri
        {
            get { return m_wsdlUri; }
        }

        #endregion ============================================================

        #region Ctor ==========================================================
        internal MethodTree(TreeView treeView)
        {
            m_treeView = treeView;

            // The image strip comes from the form's resources under imageList1.ImageStream and is
            // assigned to the tree, so the image index constants point into it.
            m_treeImageList = new ImageList();
            ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            m_treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));

            m_treeView.ImageList = m_treeImageList;
        }
        #endregion ============================================================

        #region Public methods ================================================

        /// <summary>
        /// Accepts an operation node or one of its transaction nodes; any other node leaves
        /// operationNode null and fails. CreateTree must have run first, because m_form supplies
        /// the context menu. The binding comes from CurrentMethodBindingType, so the selected node
        /// must sit under the same port as node.
        /// </summary>
        internal Transaction AddTransaction(string operationName, TransactionEditMode transactionEditMode, TreeNode node)
        {
            NodeTag nodeTag = (NodeTag)node.Tag;
            TreeNode operationNode = null;
            
            if (nodeTag.Type == ElementType.Operation)
                operationNode = node;
            else if (nodeTag.Type == ElementType.Transaction)
                operationNode = node.Parent;

            // The history entry gets the binding name, WSDL URI and service name of this
            // operation's branch of the tree.
            Operation operation = (Operation)((NodeTag)operationNode.Tag).Object;
            Transaction transaction = MainFormController.TransactionHistory.Add(
                operation, CurrentMethodBindingType, m_wsdlUri, GetServiceName(operationNode), transactionEditMode);
            TreeNode transactionNode = operationNode.Nodes.Add(String.Format("{0}{1}", Strings.txtTransaction, transaction.ID));
            operationNode.NodeFont = new Font(FontFamily.GenericSansSerif.Name, 8, FontStyle.Bold);
            // The suffix counts children after the add, using the caller's operationName: an
            // operation already holding two transactions becomes Name[3] and is drawn bold.
            operationNode.Text = String.Format("{0}[{1}]",operationName,operationNode.Nodes.Count);
            transactionNode.Tag = new NodeTag(ElementType.Transaction, transaction);
            transactionNode.ImageIndex = cTransactionNodeImageIndex;
            transactionNode.SelectedImageIndex = cTransactionNodeImageIndex;
            transactionNode.ContextMenuStrip = m_form.transactionContextMenu;
            SelectedNode = transactionNode;  //select the newly added node
            return transaction;
        }

        internal Transaction GetCurrentTransaction()
        {
            // Assumes a transaction node is selected; its tag object is cast to Transaction.
            NodeTag tag = (NodeTag)ClickedNode.Tag;
            return (Transaction)tag.Object;
        }

        /// <summary>
        /// Acts only when the node's parent is an operation, then selects the previous sibling,
        /// else the next sibling, else the operation itself. Any exception inside is caught and
        /// ignored, so a failure leaves whatever steps had already run.
        /// </summary>
        internal void RemoveCurrentTransactionNode(TreeNode node)
        {
            try
            {
                TreeNode parentNode = node.Parent;
                
                NodeTag tag = parentNode.Tag as NodeTag;
                if (tag.Type == ElementType.Operation) //parent of the selected node is an operation and not the service
                {
                    Operation operation = tag.Object as Operation;
                    // The replacement is chosen before Remove, while the node still links to its
                    // siblings.
                    TreeNode toSelectNode = (node.PrevNode != null) ?
                        node.PrevNode : (node.NextNode != null) ?
                        node.NextNode : parentNode;
                    node.Remove();
                    m_treeView.SelectedNode = toSelectNode;
                    node = toSelectNode;
                    // The label is rebuilt from operation.Name rather than edited: with three
                    // transactions left it reads Name[3]; with none left the suffix is dropped and
                    // the font is copied from the root node.
                    if (parentNode.Nodes.Count > 0)
                        parentNode.Text = String.Format("{0}[{1}]", operation.Name, parentNode.Nodes.Count);
                    else
                    {
                        parentNode.NodeFont = m_treeView.Nodes[0].NodeFont;
                        parentNode.Text = String.Format(operation.Name);
                    }
                }
            }
            catch
            {
            }
        }

        internal void RemoveTransactionNode(int transactionID)
        {
            // Searches from the root node, so CreateTree must have built the tree; an ID that
            // matches no node changes nothing.
            RemoveTransactionNodeRecursive(transactionID, m_treeView.Nodes[0]);
        }

        private void RemoveTransactionNodeRecursive(int transactionID,TreeNode treeNode)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                NodeTag nt = (NodeTag)node.Tag;
                if (nt.Type == ElementType.Transaction)
                {
                    Transaction t = (Transaction)nt.Object;
                    if (t.ID == transactionID)
                    {
                        TreeNode parent = node.Parent;
                        node.Remove();

                        // i is the child count before removal. For parent text Name[3], i is 3 and
                        // the label becomes Name[2]; for Name[1], i is 1, so everything from the
                        // last bracket on is cut off and the font goes back to regular.
                        int i = parent.Nodes.Count + 1;
                        int j = parent.Text.LastIndexOf("[");
                        parent.Text = parent.Text.Remove(j) + (i != 1 ? "[" + parent.Nodes.Count.ToString() + "]" : "");
                        if (i == 1)
                            parent.NodeFont = new Font(FontFamily.GenericSansSerif.Name, 8, FontStyle.Regular);
                        // Returns at once because this level's collection has just changed;
                        // calling frames carry on with their own loops.
                        return;
                    }
                }
                // Depth-first: every child, transaction or not, is searched in turn.
                RemoveTransactionNodeRecursive(transactionID, node);
            }
        }


        /// <summary>
        /// Dispatches on the selected node's tag type; each case builds a proxy for
        /// SetObjectInfoEvent and arguments for ShowElement. The root, port and service cases raise
        /// ShowElement first, the operation and transaction cases SetObjectInfoEvent first.
        /// </summary>
        internal void OnAfterSelect(TreeViewEventArgs e)
        {
            NodeTag nt = (NodeTag)e.Node.Tag;

            switch (nt.Type)
            {   
                case ElementType.WSDLName:
                    SendShowElement(new TreeNodeElementEventArgs(ElementType.WSDLName));
                    SendSetObjectInfoEvent(new SetObjectInfoEventArgs(m_wsdlNamePropertyGridProxy));
                    break;
                case ElementType.Operation:
                    OperationPropertyGridProxy operationGridProxy= new OperationPropertyGridProxy((Operation)nt.Object);
                    SendSetObjectInfoEvent(new SetObjectInfoEventArgs(operationGridProxy));
                    // An operation's parent is its port, whose tag object is the binding name
                    // string; parameters, headers and IsUnbound come from the operation's own tag,
                    // as stored by SetOperationData and SetOperationHeaders.
                    NodeTag parentNodeTag = (NodeTag)e.Node.Parent.Tag;
                    string bindingType = (string)parentNodeTag.Object;
                    SendShowElement(new TreeNodeElementEventArgs(operationGridProxy.Name, bindingType, nt.ProxyMethodParameters, nt.ProxyMethodHeaders, nt.IsUnbound));
                    break;
                case ElementType.Transaction:
                    Transaction transaction = (Transaction)nt.Object;
                    TransactionPropertyGridProxy transactionGridProxy = new TransactionPropertyGridProxy(transaction);
                    SendSetObjectInfoEvent(new SetObjectInfoEventArgs(transactionGridProxy));
                    SendShowElement(new TreeNodeElementEventArgs(ElementType.Transaction, transaction));
                    break;
                case ElementType.Port:
                    // The port proxy receives the binding name from the tag, not the port's
                    // display text.
                    PortPropertyGridProxy portGridProxy = new PortPropertyGridProxy((string)nt.Object);
                    SendShowElement(new TreeNodeElementEventArgs(ElementType.Port));
                    SendSetObjectInfoEvent(new SetObjectInfoEventArgs(portGridProxy));
                    break;
                case ElementType.Service:
                    ServicePropertyGridProxy serviceGridProxy = new ServicePropertyGridProxy((System.Web.Services.Description.Service)nt.Object);
                    SendShowElement(new TreeNodeElementEventArgs(ElementType.Service));
                    SendSetObjectInfoEvent(new SetObjectInfoEventArgs(serviceGridProxy));
                    break;
            }
        }

        internal void CreateTree(ProxyAssembly proxyAssembly, System.Uri wsdlUri, MainForm form, WSDLNamePropertyGridProxy wsdlNamePropertyGridProxy)
        {
            // Fields are stored before the tree is built because CreateServices and
            // CreateOperations read m_serviceDescription and m_form.
            m_wsdlNamePropertyGridProxy = wsdlNamePropertyGridProxy;
            m_form = form;
            m_serviceDescription = proxyAssembly.ServiceDescription;
            m_wsdlUri = wsdlUri;

            ClearTree();
                  

            // For a path ending in Service.wsdl the root reads Service.wsdl; Segments keeps a
            // trailing slash, so a path ending in /svc/ gives svc/.
            TreeNode wsdlNode = m_treeView.Nodes.Add(wsdlUri.Segments[wsdlUri.Segments.Length - 1]); //display only the total file name (without whole path)
            wsdlNode.ImageIndex = cWSDLNodeImageIndex;
            wsdlNode.SelectedImageIndex = cWSDLNodeImageIndex;
            // The root tag carries a placeholder object; OnAfterSelect sends the stored root proxy
            // for this node, never the tag object.
            wsdlNode.Tag = new NodeTag(ElementType.WSDLName, new object());

            CreateServices(wsdlNode);

            // The root is selected and every level expanded only once the whole tree is built.
            m_treeView.SelectedNode = wsdlNode;
            m_treeView.ExpandAll();
        }

        internal void SetOperationData(ProxyMethodParameters proxyMethodParameters)
        {
            // Assumes an operation node is selected. The value stays on that node's tag, so
            // OnAfterSelect passes it again the next time the operation is selected.
            NodeTag tag = (NodeTag)m_treeView.SelectedNode.Tag;
            tag.ProxyMethodParameters = proxyMethodParameters;
        }

        internal void SetOperationHeaders(ProxyMethodHeaders proxyMethodHeaders)
        {
            // Same as SetOperationData, for headers.
            NodeTag tag = (NodeTag)m_treeView.SelectedNode.Tag;
            tag.ProxyMethodHeaders= proxyMethodHeaders;
        }
        #endregion ============================================================

        #region Private methods ===============================================

        private string GetServiceName(TreeNode operationNode)
        {
            // Returns the service node's text, which CreateServices set to service.Name.
            return operationNode.Parent.Parent.Text;  //operation -> port -> service = node.Parent.Parent
        }

        private void CreateServices(TreeNode parentNode)
        {
            // One node per service, tagged with its Service object; its ports are added beneath
            // before the next service is created.
            foreach (System.Web.Services.Description.Service service in m_serviceDescription.Services)
            {
                TreeNode node = parentNode.Nodes.Add(service.Name);
                node.Tag = new NodeTag(ElementType.Service, service);
                node.ImageIndex = cServiceNodeImageIndex;
                node.SelectedImageIndex = cServiceNodeImageIndex;
                CreatePorts(node, service);
            }
        }

        private void CreatePorts(TreeNode serviceNode, System.Web.Services.Description.Service service)
        {
            foreach (System.Web.Services.Description.Port port in service.Ports)
            {
                System.Web.Services.Description.Binding binding = m_serviceDescription.ServiceDescriptions.GetBinding(port.Binding);
                // Ports whose binding fails IsBindingSupported get no node, so their operations
                // never appear in the tree.
                if (IsBindingSupported(binding))
                {
                    PortType portType = GetPortType(port);
                    TreeNode portNode = serviceNode.Nodes.Add(port.Name);
                    portNode.ImageIndex = cPortNodeImageIndex;
                    portNode.SelectedImageIndex = cPortNodeImageIndex;
                    // The port tag holds the binding name as a string; CurrentMethodBindingType,
                    // OnAfterSelect and PortPropertyGridProxy read it back.
                    portNode.Tag = new NodeTag(ElementType.Port, binding.Name);
                    CreateOperations(portNode, portType);
                }

            }
        }

        protected bool IsBindingSupported(System.Web.Services.Description.Binding binding)
        {
            
            // Find returns the first extension assignable to SoapBinding, which includes
            // subclasses such as Soap12Binding; the exact type check rejects those, so only a
            // plain SoapBinding passes, and a binding with no SOAP extension returns false.
            System.Web.Services.Description.SoapBinding soapBinding = (System.Web.Services.Description.SoapBinding)binding.Extensions.Find(typeof(System.Web.Services.Description.SoapBinding));
            if (soapBinding == null || soapBinding.GetType() != typeof(System.Web.Services.Description.SoapBinding))
            {
                //http binding not supported
                return false;
            }
            
            return true;
        }

        private PortType GetPortType(System.Web.Services.Description.Port port)
        {
            // Finds the binding by local name across all loaded descriptions, then returns the
            // first port type, in collection order, whose name matches the binding's Type name;
            // namespaces are not compared. Returns null when either lookup misses.
            System.Web.Services.Description.Binding binding = GetBinding(port.Binding.Name, port.Service.ServiceDescription);
            if (binding == null)
                return null;

            string name;
            foreach (ServiceDescription sd in port.Service.ServiceDescription.ServiceDescriptions)
            {
                name = binding.Type.Name;
                if (sd.PortTypes[name] != null)
                    return sd.PortTypes[name];
            }
            return null;
        }

        private System.Web.Services.Description.Binding GetBinding(string bindingName, System.Web.Services.Description.ServiceDescription serviceDescription)
        {
            System.Web.Services.Description.Binding binding;
            // Returns the first binding with this local name across the description collection, or
            // null when none has it.
            foreach (ServiceDescription sd in serviceDescription.ServiceDescriptions)
            {
                binding = sd.Bindings[bindingName];
                if (binding == null)
                    continue;

                return binding;
            }
            return null;
        }
        private void CreateOperations(TreeNode portNode, PortType portType)
        {
            foreach (Operation operation in portType.Operations)
            {
                // The three-argument NodeTag fixes the type to Operation with no parameters or
                // headers yet; those arrive later through SetOperationData and
                // SetOperationHeaders.
                NodeTag tag = new NodeTag(operation, null,null);
                TreeNode operationNode = portNode.Nodes.Add(operation.Name);
                operationNode.ImageIndex = cOperationNodeImageIndex;
                operationNode.SelectedImageIndex = cOperationNodeImageIndex;
                operationNode.ContextMenuStrip = m_form.operationContextMenu;
                operationNode.Tag = tag;
            }
        }

        private bool IsWSDLName(TreeNode treeNode)
        {
            if (m_treeView.Nodes[0].Equals(treeNode))
                return true;
            return false;
        }

        private void ClearTree()
        {
            foreach (TreeNode node in m_treeView.Nodes)
            {
                node.Remove();
            }
        }

        #endregion ============================================================
        #region Raise Events
        private void SendShowElement(TreeNodeElementEventArgs e)
        {
            if (ShowElement != null)
                ShowElement(this, e);
        }

        private void SendSetObjectInfoEvent(SetObjectInfoEventArgs e)
        {
            if (SetObjectInfoEvent != null)
                SetObjectInfoEvent(this, e);
        }
        #endregion
    }
}

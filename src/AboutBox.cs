using System.Reflection;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// About dialog filled from the assembly's attributes.
    /// </summary>
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = GetAttribute<AssemblyProductAttribute>(assembly).Product;
            this.Text = "About " + product;
            this.lblProduct.Text = product;
            this.lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.lblDescription.Text = GetAttribute<AssemblyDescriptionAttribute>(assembly).Description;
        }

        /// <summary>
        /// Gets an attribute of the assembly; the build always writes the ones asked for here.
        /// </summary>
        private static T GetAttribute<T>(Assembly assembly) where T : System.Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            return (T)attributes[0];
        }
    }
}

/*
 * Fills the fixed about dialog's title and labels, when it is built, from the executing assembly's
 * product attribute and version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace HID_DIAG
{
    /// <summary>
    /// Pomoc -> Informacje: the product name and version from the assembly's attributes.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            Version version = assembly.GetName().Version;

            this.Text = "O programie " + product;
            label_product.Text = product;
            label_version.Text = "Wersja " + version.ToString(3);
        }
    }
}

/*
 * Fills the about dialog from the executing assembly's metadata, replacing the designer's
 * placeholder texts. InitializeComponent has to run first so the labels exist; the helper then
 * fetches one attribute per text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Burbulator
{
    /// <summary>
    /// The about box: product name, version, copyright, company and description, read from the
    /// assembly's attributes.
    /// </summary>
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = String.Format("About {0}", AssemblyAttribute<AssemblyTitleAttribute>(assembly).Title);
            this.labelProductName.Text = AssemblyAttribute<AssemblyProductAttribute>(assembly).Product;
            this.labelVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
            this.labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(assembly).Copyright;
            this.labelCompanyName.Text = AssemblyAttribute<AssemblyCompanyAttribute>(assembly).Company;
            this.textBoxDescription.Text = AssemblyAttribute<AssemblyDescriptionAttribute>(assembly).Description;
        }

        private static T AssemblyAttribute<T>(Assembly assembly) where T : Attribute
        {
            // Yields null when the assembly has no attribute of type T, and throws if it has more
            // than one.
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}

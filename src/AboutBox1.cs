using System;
using System.Reflection;
using System.Windows.Forms;

namespace DtuConfig
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            // This must run first, because the labels and text box written below are created here.
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.labelProductName.Text = AssemblyText<AssemblyProductAttribute>(a => a.Product);
            // The title reuses the product label set just above, so it reads only "关于 " when no
            // product attribute exists.
            this.Text = "关于 " + labelProductName.Text;
            this.labelVersion.Text = "版本 " + assembly.GetName().Version.ToString();
            this.labelCopyright.Text = AssemblyText<AssemblyCopyrightAttribute>(a => a.Copyright);
            this.textBoxDescription.Text = AssemblyText<AssemblyDescriptionAttribute>(a => a.Description);
        }

        /// <summary>
        /// The text of one of the assembly's attributes, or "" when the build set none.
        /// </summary>
        private static string AssemblyText<T>(Func<T, string> text) where T : Attribute
        {
            T attribute = (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
            return attribute == null ? "" : text(attribute);
        }
    }
}

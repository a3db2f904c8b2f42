using System;
using System.Windows.Forms;

namespace TordaTor
{
    /// <summary>
    /// About box opened from the main menu background: the program version and its images.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            // Same version numbers as the main window title
            System.Reflection.AssemblyName name = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            this.lblVersion.Text = String.Format("{0} v. {1}.{2}.{3}", name.Name, name.Version.Major, name.Version.Minor, name.Version.Build);
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;

namespace VegmeasureAccuracyAssessment
{
    /// <summary>
    /// Shows the program's name and version as the running assembly gives them.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            var assemblyName = Assembly.GetExecutingAssembly().GetName();
            Text = String.Format("About {0}", assemblyName.Name);
            labelProductName.Text = assemblyName.Name;
            labelVersion.Text = String.Format("Version {0}", assemblyName.Version);
        }
    }
}

/*
 * Asks for a colour file path and returns it only if the file exists: Browse copies the file
 * dialog's choice into the text box, and OK stores the box in fileName and closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VegmeasureAccuracyAssessment
{
    /// <summary>
    /// Asks for the colour file of an image set that is not Green Leaf.
    /// </summary>
    public partial class Form2 : Form
    {
        public String fileName;

        public Form2()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialog1.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A missing path keeps the dialog open with no result, so fileName is set only for an
            // existing file.
            if (!File.Exists(textBoxFile.Text))
            {
                MessageBox.Show(String.Format("File: {0} does not exist", textBoxFile.Text), "Error!", MessageBoxButtons.OK);
                return;
            }
            fileName = textBoxFile.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

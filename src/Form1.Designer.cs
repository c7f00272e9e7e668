namespace VegmeasureAccuracyAssessment
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBoxSetup = new System.Windows.Forms.GroupBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.textBoxNumPoints = new System.Windows.Forms.TextBox();
            this.labelNumPoints = new System.Windows.Forms.Label();
            this.textBoxNumImages = new System.Windows.Forms.TextBox();
            this.labelNumImages = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.groupBoxProcess = new System.Windows.Forms.GroupBox();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxLarge = new System.Windows.Forms.PictureBox();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.listBoxClasses = new System.Windows.Forms.ListBox();
            this.pictureBoxSmall = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.groupBoxSetup.SuspendLayout();
            this.groupBoxProcess.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSetup
            // 
            this.groupBoxSetup.Controls.Add(this.buttonLoad);
            this.groupBoxSetup.Controls.Add(this.textBoxNumPoints);
            this.groupBoxSetup.Controls.Add(this.labelNumPoints);
            this.groupBoxSetup.Controls.Add(this.textBoxNumImages);
            this.groupBoxSetup.Controls.Add(this.labelNumImages);
            this.groupBoxSetup.Controls.Add(this.buttonBrowse);
            this.groupBoxSetup.Controls.Add(this.textBoxFolder);
            this.groupBoxSetup.Controls.Add(this.labelFolder);
            this.groupBoxSetup.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSetup.Name = "groupBoxSetup";
            this.groupBoxSetup.Size = new System.Drawing.Size(1020, 40);
            this.groupBoxSetup.TabIndex = 0;
            this.groupBoxSetup.TabStop = false;
            this.groupBoxSetup.Text = "Setup";
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(893, 11);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(114, 22);
            this.buttonLoad.TabIndex = 7;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // textBoxNumPoints
            // 
            this.textBoxNumPoints.Location = new System.Drawing.Point(790, 13);
            this.textBoxNumPoints.Name = "textBoxNumPoints";
            this.textBoxNumPoints.Size = new System.Drawing.Size(61, 20);
            this.textBoxNumPoints.TabIndex = 6;
            // 
            // labelNumPoints
            // 
            this.labelNumPoints.AutoSize = true;
            this.labelNumPoints.Location = new System.Drawing.Point(646, 16);
            this.labelNumPoints.Name = "labelNumPoints";
            this.labelNumPoints.Size = new System.Drawing.Size(138, 13);
            this.labelNumPoints.TabIndex = 5;
            this.labelNumPoints.Text = "Number of Points per Image";
            // 
            // textBoxNumImages
            // 
            this.textBoxNumImages.Location = new System.Drawing.Point(555, 13);
            this.textBoxNumImages.Name = "textBoxNumImages";
            this.textBoxNumImages.Size = new System.Drawing.Size(62, 20);
            this.textBoxNumImages.TabIndex = 4;
            // 
            // labelNumImages
            // 
            this.labelNumImages.AutoSize = true;
            this.labelNumImages.Location = new System.Drawing.Point(456, 16);
            this.labelNumImages.Name = "labelNumImages";
            this.labelNumImages.Size = new System.Drawing.Size(93, 13);
            this.labelNumImages.TabIndex = 3;
            this.labelNumImages.Text = "Number of Images";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(346, 11);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(82, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(81, 13);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(259, 20);
            this.textBoxFolder.TabIndex = 1;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(6, 16);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(69, 13);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = "Select Folder";
            // 
            // groupBoxProcess
            // 
            this.groupBoxProcess.Controls.Add(this.buttonZoomOut);
            this.groupBoxProcess.Controls.Add(this.buttonZoomIn);
            this.groupBoxProcess.Controls.Add(this.panel1);
            this.groupBoxProcess.Controls.Add(this.buttonConfirm);
            this.groupBoxProcess.Controls.Add(this.listBoxClasses);
            this.groupBoxProcess.Controls.Add(this.pictureBoxSmall);
            this.groupBoxProcess.Controls.Add(this.buttonCancel);
            this.groupBoxProcess.Enabled = false;
            this.groupBoxProcess.Location = new System.Drawing.Point(13, 59);
            this.groupBoxProcess.Name = "groupBoxProcess";
            this.groupBoxProcess.Size = new System.Drawing.Size(865, 458);
            this.groupBoxProcess.TabIndex = 1;
            this.groupBoxProcess.TabStop = false;
            this.groupBoxProcess.Text = "Process";
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.Image")));
            this.buttonZoomOut.Location = new System.Drawing.Point(440, 85);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(60, 60);
            this.buttonZoomOut.TabIndex = 7;
            this.buttonZoomOut.UseVisualStyleBackColor = true;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.Image")));
            this.buttonZoomIn.Location = new System.Drawing.Point(440, 19);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(60, 60);
            this.buttonZoomIn.TabIndex = 6;
            this.buttonZoomIn.UseVisualStyleBackColor = true;
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBoxLarge);
            this.panel1.Location = new System.Drawing.Point(8, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(426, 427);
            this.panel1.TabIndex = 5;
            // 
            // pictureBoxLarge
            // 
            this.pictureBoxLarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLarge.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLarge.Name = "pictureBoxLarge";
            this.pictureBoxLarge.Size = new System.Drawing.Size(420, 420);
            this.pictureBoxLarge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLarge.TabIndex = 1;
            this.pictureBoxLarge.TabStop = false;
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(596, 274);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(99, 39);
            this.buttonConfirm.TabIndex = 4;
            this.buttonConfirm.Text = "Confirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // listBoxClasses
            // 
            this.listBoxClasses.FormattingEnabled = true;
            this.listBoxClasses.Location = new System.Drawing.Point(730, 153);
            this.listBoxClasses.Name = "listBoxClasses";
            this.listBoxClasses.Size = new System.Drawing.Size(120, 160);
            this.listBoxClasses.TabIndex = 3;
            // 
            // pictureBoxSmall
            // 
            this.pictureBoxSmall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSmall.Location = new System.Drawing.Point(596, 153);
            this.pictureBoxSmall.Name = "pictureBoxSmall";
            this.pictureBoxSmall.Size = new System.Drawing.Size(99, 99);
            this.pictureBoxSmall.TabIndex = 2;
            this.pictureBoxSmall.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(754, 408);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 38);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel Current Operations";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(905, 78);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(114, 49);
            this.buttonAbout.TabIndex = 2;
            this.buttonAbout.Text = "About the Developers";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 526);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.groupBoxProcess);
            this.Controls.Add(this.groupBoxSetup);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VegMearsure Accuracy Assesment";
            this.groupBoxSetup.ResumeLayout(false);
            this.groupBoxSetup.PerformLayout();
            this.groupBoxProcess.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmall)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxSetup;
        private System.Windows.Forms.TextBox textBoxNumImages;
        private System.Windows.Forms.Label labelNumImages;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxNumPoints;
        private System.Windows.Forms.Label labelNumPoints;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.GroupBox groupBoxProcess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxLarge;
        private System.Windows.Forms.PictureBox pictureBoxSmall;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.ListBox listBoxClasses;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonZoomIn;
        private System.Windows.Forms.Button buttonZoomOut;
        private System.Windows.Forms.Button buttonAbout;
    }
}

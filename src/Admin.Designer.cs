namespace Gebaerdenschule
{
    partial class Admin
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmd1 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdxml = new System.Windows.Forms.Button();
            this.cmdLoadgebaerden = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.radioMdb = new System.Windows.Forms.RadioButton();
            this.radioXML = new System.Windows.Forms.RadioButton();
            this.radioinMemory = new System.Windows.Forms.RadioButton();
            this.txtDataPath = new System.Windows.Forms.TextBox();
            this.checkUseImageObjects = new System.Windows.Forms.CheckBox();
            this.checkwithImages = new System.Windows.Forms.CheckBox();
            this.gebaerdenSelector1 = new Gebaerdenschule.UiComponents.GebaerdenSelector();
            this.gebaerdenBild1 = new Gebaerdenschule.GebaerdenBild();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmd1
            // 
            this.cmd1.Location = new System.Drawing.Point(317, 3);
            this.cmd1.Name = "cmd1";
            this.cmd1.Size = new System.Drawing.Size(75, 35);
            this.cmd1.TabIndex = 1;
            this.cmd1.Text = "random gebaerde";
            this.cmd1.UseVisualStyleBackColor = true;
            this.cmd1.Click += new System.EventHandler(this.cmd1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(491, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 37);
            this.button1.TabIndex = 2;
            this.button1.Text = "ole objekte füllen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(418, 209);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(160, 20);
            this.txtOutput.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "lbltitel";
            // 
            // cmdxml
            // 
            this.cmdxml.Location = new System.Drawing.Point(491, 94);
            this.cmdxml.Name = "cmdxml";
            this.cmdxml.Size = new System.Drawing.Size(75, 37);
            this.cmdxml.TabIndex = 9;
            this.cmdxml.Text = "xml\'s erstellen";
            this.cmdxml.UseVisualStyleBackColor = true;
            this.cmdxml.Click += new System.EventHandler(this.cmdxml_Click);
            // 
            // cmdLoadgebaerden
            // 
            this.cmdLoadgebaerden.Location = new System.Drawing.Point(398, 4);
            this.cmdLoadgebaerden.Name = "cmdLoadgebaerden";
            this.cmdLoadgebaerden.Size = new System.Drawing.Size(95, 34);
            this.cmdLoadgebaerden.TabIndex = 10;
            this.cmdLoadgebaerden.Text = "Gebärden laden";
            this.cmdLoadgebaerden.UseVisualStyleBackColor = true;
            this.cmdLoadgebaerden.Click += new System.EventHandler(this.cmdLoadgebaerden_Click);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(499, 9);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(67, 20);
            this.txtCount.TabIndex = 11;
            // 
            // imgLogo
            // 
            this.imgLogo.Location = new System.Drawing.Point(227, 25);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(65, 75);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 12;
            this.imgLogo.TabStop = false;
            // 
            // radioMdb
            // 
            this.radioMdb.AutoSize = true;
            this.radioMdb.Location = new System.Drawing.Point(341, 54);
            this.radioMdb.Name = "radioMdb";
            this.radioMdb.Size = new System.Drawing.Size(66, 17);
            this.radioMdb.TabIndex = 13;
            this.radioMdb.TabStop = true;
            this.radioMdb.Text = "MdbDao";
            this.radioMdb.UseVisualStyleBackColor = true;
            this.radioMdb.CheckedChanged += new System.EventHandler(this.radioMdb_CheckedChanged);
            // 
            // radioXML
            // 
            this.radioXML.AutoSize = true;
            this.radioXML.Location = new System.Drawing.Point(341, 77);
            this.radioXML.Name = "radioXML";
            this.radioXML.Size = new System.Drawing.Size(67, 17);
            this.radioXML.TabIndex = 14;
            this.radioXML.TabStop = true;
            this.radioXML.Text = "XMLDao";
            this.radioXML.UseVisualStyleBackColor = true;
            this.radioXML.CheckedChanged += new System.EventHandler(this.radioXML_CheckedChanged);
            // 
            // radioinMemory
            // 
            this.radioinMemory.AutoSize = true;
            this.radioinMemory.Location = new System.Drawing.Point(342, 100);
            this.radioinMemory.Name = "radioinMemory";
            this.radioinMemory.Size = new System.Drawing.Size(90, 17);
            this.radioinMemory.TabIndex = 15;
            this.radioinMemory.TabStop = true;
            this.radioinMemory.Text = "inMemoryDao";
            this.radioinMemory.UseVisualStyleBackColor = true;
            this.radioinMemory.CheckedChanged += new System.EventHandler(this.radioinMemory_CheckedChanged);
            // 
            // txtDataPath
            // 
            this.txtDataPath.Location = new System.Drawing.Point(246, 174);
            this.txtDataPath.Name = "txtDataPath";
            this.txtDataPath.Size = new System.Drawing.Size(320, 20);
            this.txtDataPath.TabIndex = 16;
            this.txtDataPath.TextChanged += new System.EventHandler(this.txtDataPath_TextChanged);
            // 
            // checkUseImageObjects
            // 
            this.checkUseImageObjects.AutoSize = true;
            this.checkUseImageObjects.Location = new System.Drawing.Point(342, 141);
            this.checkUseImageObjects.Name = "checkUseImageObjects";
            this.checkUseImageObjects.Size = new System.Drawing.Size(108, 17);
            this.checkUseImageObjects.TabIndex = 17;
            this.checkUseImageObjects.Text = "useImageObjects";
            this.checkUseImageObjects.UseVisualStyleBackColor = true;
            this.checkUseImageObjects.CheckedChanged += new System.EventHandler(this.checkUseImageObjects_CheckedChanged);
            // 
            // checkwithImages
            // 
            this.checkwithImages.AutoSize = true;
            this.checkwithImages.Location = new System.Drawing.Point(483, 140);
            this.checkwithImages.Name = "checkwithImages";
            this.checkwithImages.Size = new System.Drawing.Size(79, 17);
            this.checkwithImages.TabIndex = 18;
            this.checkwithImages.Text = "withImages";
            this.checkwithImages.UseVisualStyleBackColor = true;
            // 
            // gebaerdenSelector1
            // 
            this.gebaerdenSelector1.AllButtonsVisible = true;
            this.gebaerdenSelector1.BackColor = System.Drawing.Color.Transparent;
            this.gebaerdenSelector1.CategoryFilter = true;
            this.gebaerdenSelector1.Location = new System.Drawing.Point(19, 252);
            this.gebaerdenSelector1.Name = "gebaerdenSelector1";
            this.gebaerdenSelector1.Size = new System.Drawing.Size(543, 190);
            this.gebaerdenSelector1.TabIndex = 19;
            // 
            // gebaerdenBild1
            // 
            this.gebaerdenBild1.AutoSize = true;
            this.gebaerdenBild1.BackColor = System.Drawing.SystemColors.Window;
            this.gebaerdenBild1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gebaerdenBild1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gebaerdenBild1.Location = new System.Drawing.Point(15, 25);
            this.gebaerdenBild1.Name = "gebaerdenBild1";
            this.gebaerdenBild1.Size = new System.Drawing.Size(193, 221);
            this.gebaerdenBild1.TabIndex = 8;
            // 
            // Admin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 473);
            this.Controls.Add(this.gebaerdenSelector1);
            this.Controls.Add(this.checkwithImages);
            this.Controls.Add(this.checkUseImageObjects);
            this.Controls.Add(this.txtDataPath);
            this.Controls.Add(this.radioinMemory);
            this.Controls.Add(this.radioXML);
            this.Controls.Add(this.radioMdb);
            this.Controls.Add(this.imgLogo);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.cmdLoadgebaerden);
            this.Controls.Add(this.cmdxml);
            this.Controls.Add(this.gebaerdenBild1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmd1);
            this.Name = "Admin";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmd1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label label1;
        private GebaerdenBild gebaerdenBild1;
        private System.Windows.Forms.Button cmdxml;
        private System.Windows.Forms.Button cmdLoadgebaerden;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.RadioButton radioMdb;
        private System.Windows.Forms.RadioButton radioXML;
        private System.Windows.Forms.RadioButton radioinMemory;
        private System.Windows.Forms.TextBox txtDataPath;
        private System.Windows.Forms.CheckBox checkUseImageObjects;
        private System.Windows.Forms.CheckBox checkwithImages;
        private Gebaerdenschule.UiComponents.GebaerdenSelector gebaerdenSelector1;
    }
}

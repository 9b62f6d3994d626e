namespace Gebaerdenschule.Sets
{
    partial class SetCreation
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetCreation));
            this.txtSetName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cmdSelectFolder = new System.Windows.Forms.Button();
            this.gebaerdenSelector1 = new Gebaerdenschule.UiComponents.GebaerdenSelector();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txtSetName
            // 
            this.txtSetName.Location = new System.Drawing.Point(76, 365);
            this.txtSetName.Name = "txtSetName";
            this.txtSetName.Size = new System.Drawing.Size(357, 20);
            this.txtSetName.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtSetName, "Der Name des neuen Sets");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 368);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Set-Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 405);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Ordner";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(76, 402);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(276, 20);
            this.txtFileName.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtFileName, "s");
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(502, 385);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(95, 37);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "Speichern";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdSelectFolder
            // 
            this.cmdSelectFolder.Location = new System.Drawing.Point(358, 399);
            this.cmdSelectFolder.Name = "cmdSelectFolder";
            this.cmdSelectFolder.Size = new System.Drawing.Size(75, 23);
            this.cmdSelectFolder.TabIndex = 6;
            this.cmdSelectFolder.Text = "Auswahl";
            this.cmdSelectFolder.UseVisualStyleBackColor = true;
            this.cmdSelectFolder.Click += new System.EventHandler(this.cmdSelectFolder_Click);
            // 
            // gebaerdenSelector1
            // 
            this.gebaerdenSelector1.AllButtonsVisible = true;
            this.gebaerdenSelector1.BackColor = System.Drawing.Color.Transparent;
            this.gebaerdenSelector1.CategoryFilter = false;
            this.gebaerdenSelector1.Location = new System.Drawing.Point(12, 12);
            this.gebaerdenSelector1.Name = "gebaerdenSelector1";
            this.gebaerdenSelector1.Size = new System.Drawing.Size(585, 334);
            this.gebaerdenSelector1.TabIndex = 0;
            // 
            // SetCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(614, 447);
            this.Controls.Add(this.cmdSelectFolder);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSetName);
            this.Controls.Add(this.gebaerdenSelector1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCreation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set erstellen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetCreation_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Gebaerdenschule.UiComponents.GebaerdenSelector gebaerdenSelector1;
        private System.Windows.Forms.TextBox txtSetName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button cmdSelectFolder;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

namespace Gebaerdenschule.UiComponents
{
    partial class GebaerdenSelector
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdLeft;
        private System.Windows.Forms.Button cmdRight;
        private System.Windows.Forms.ListBox listSelectedGebaerden;
        private System.Windows.Forms.Button cmdAddAll;
        private System.Windows.Forms.Button cmdRemoveAll;
        private System.Windows.Forms.Button cmdPreview;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.ToolTip toolTip1;
        private GebaerdenSelectorSingle gebaerdenSelectorSingle1;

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
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listSelectedGebaerden = new System.Windows.Forms.ListBox();
            this.cmdPreview = new System.Windows.Forms.Button();
            this.lblSelected = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdRemoveAll = new System.Windows.Forms.Button();
            this.cmdAddAll = new System.Windows.Forms.Button();
            this.cmdRight = new System.Windows.Forms.Button();
            this.cmdLeft = new System.Windows.Forms.Button();
            this.gebaerdenSelectorSingle1 = new Gebaerdenschule.UiComponents.GebaerdenSelectorSingle();
            this.SuspendLayout();
            // 
            // listSelectedGebaerden
            // 
            this.listSelectedGebaerden.FormattingEnabled = true;
            this.listSelectedGebaerden.Location = new System.Drawing.Point(0, 26);
            this.listSelectedGebaerden.Name = "listSelectedGebaerden";
            this.listSelectedGebaerden.Size = new System.Drawing.Size(205, 329);
            this.listSelectedGebaerden.TabIndex = 4;
            this.toolTip1.SetToolTip(this.listSelectedGebaerden, "Liste der ausgewählten Gebärden");
            this.listSelectedGebaerden.SelectedIndexChanged += new System.EventHandler(this.listSelectedGebaerden_SelectedIndexChanged);
            this.listSelectedGebaerden.DoubleClick += new System.EventHandler(this.listSelectedGebaerden_DoubleClick);
            // 
            // cmdPreview
            // 
            this.cmdPreview.BackgroundImage = global::Gebaerdenschule.Properties.Resources.Vorschau;
            this.cmdPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdPreview.Location = new System.Drawing.Point(229, 215);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(41, 34);
            this.cmdPreview.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cmdPreview, "Vorschaufenster öffnen");
            this.cmdPreview.UseVisualStyleBackColor = true;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new System.Drawing.Point(5, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(118, 13);
            this.lblSelected.TabIndex = 10;
            this.lblSelected.Text = "Ausgewählte Gebärden";
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.BackgroundImage = global::Gebaerdenschule.Properties.Resources.rem_all;
            this.cmdRemoveAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdRemoveAll.Location = new System.Drawing.Point(229, 172);
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(41, 34);
            this.cmdRemoveAll.TabIndex = 7;
            this.toolTip1.SetToolTip(this.cmdRemoveAll, "Alle Gebärden entfernen");
            this.cmdRemoveAll.UseVisualStyleBackColor = true;
            this.cmdRemoveAll.Click += new System.EventHandler(this.cmdRemoveAll_Click);
            // 
            // cmdAddAll
            // 
            this.cmdAddAll.BackgroundImage = global::Gebaerdenschule.Properties.Resources.add_all;
            this.cmdAddAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdAddAll.Location = new System.Drawing.Point(229, 132);
            this.cmdAddAll.Name = "cmdAddAll";
            this.cmdAddAll.Size = new System.Drawing.Size(41, 34);
            this.cmdAddAll.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cmdAddAll, "Alle Gebärden hinzufügen");
            this.cmdAddAll.UseVisualStyleBackColor = true;
            this.cmdAddAll.Click += new System.EventHandler(this.cmdAddAll_Click);
            // 
            // cmdRight
            // 
            this.cmdRight.BackgroundImage = global::Gebaerdenschule.Properties.Resources.Pfeilnachrechts;
            this.cmdRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdRight.Location = new System.Drawing.Point(229, 81);
            this.cmdRight.Name = "cmdRight";
            this.cmdRight.Size = new System.Drawing.Size(41, 34);
            this.cmdRight.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmdRight, "Markierte Gebärde entfernen");
            this.cmdRight.UseVisualStyleBackColor = true;
            this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
            // 
            // cmdLeft
            // 
            this.cmdLeft.BackgroundImage = global::Gebaerdenschule.Properties.Resources.Pfeilnachlinks;
            this.cmdLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdLeft.Location = new System.Drawing.Point(229, 30);
            this.cmdLeft.Name = "cmdLeft";
            this.cmdLeft.Size = new System.Drawing.Size(41, 34);
            this.cmdLeft.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmdLeft, "Markierte Gebärde hinzufügen");
            this.cmdLeft.UseVisualStyleBackColor = true;
            this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
            // 
            // gebaerdenSelectorSingle1
            // 
            this.gebaerdenSelectorSingle1.BackColor = System.Drawing.Color.Transparent;
            this.gebaerdenSelectorSingle1.CategoryFilter = true;
            this.gebaerdenSelectorSingle1.Location = new System.Drawing.Point(276, 0);
            this.gebaerdenSelectorSingle1.Name = "gebaerdenSelectorSingle1";
            this.gebaerdenSelectorSingle1.Size = new System.Drawing.Size(226, 365);
            this.gebaerdenSelectorSingle1.TabIndex = 11;
            this.gebaerdenSelectorSingle1.GebaerdeSelected += new System.EventHandler(this.gebaerdenSelectorSingle1_GebaerdeSelected);
            this.gebaerdenSelectorSingle1.CategorySelected += new System.EventHandler(this.gebaerdenSelectorSingle1_CategorySelected);
            this.gebaerdenSelectorSingle1.GebaerdeMarked += new System.EventHandler(this.gebaerdenSelectorSingle1_GebaerdeMarked);
            // 
            // GebaerdenSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gebaerdenSelectorSingle1);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.cmdPreview);
            this.Controls.Add(this.cmdRemoveAll);
            this.Controls.Add(this.cmdAddAll);
            this.Controls.Add(this.listSelectedGebaerden);
            this.Controls.Add(this.cmdRight);
            this.Controls.Add(this.cmdLeft);
            this.Name = "GebaerdenSelector";
            this.Size = new System.Drawing.Size(505, 365);
            this.Resize += new System.EventHandler(this.GebaerdenSelector_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

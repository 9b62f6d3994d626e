using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;

namespace Gebaerdenschule.ImageEditor
{
    partial class ImageEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdRotateRight;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ImageList imageListArrows;
        private System.Windows.Forms.ListView listViewArrows;
        private System.Windows.Forms.Button cmdRotateLeft;
        private System.Windows.Forms.Button cmdArrowSmaler;
        private System.Windows.Forms.Button cmdArrowLarger;
        private System.Windows.Forms.Button cmdSpiegeln;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdAbbrechen;
        private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TrackBar trackBarGroesse;

		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditorForm));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("11", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("22", 1);
            this.imageListArrows = new System.Windows.Forms.ImageList(this.components);
            this.listViewArrows = new System.Windows.Forms.ListView();
            this.cmdSpiegeln = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdRotateLeft = new System.Windows.Forms.Button();
            this.cmdRotateRight = new System.Windows.Forms.Button();
            this.cmdArrowLarger = new System.Windows.Forms.Button();
            this.cmdArrowSmaler = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarGroesse = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGroesse)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListArrows
            // 
            this.imageListArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListArrows.ImageStream")));
            this.imageListArrows.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listViewArrows
            // 
            listViewItem1.Tag = "links.jpg";
            listViewItem2.Tag = "oben.jpg";
            this.listViewArrows.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listViewArrows.LargeImageList = this.imageListArrows;
            this.listViewArrows.Location = new System.Drawing.Point(12, 22);
            this.listViewArrows.MultiSelect = false;
            this.listViewArrows.Name = "listViewArrows";
            this.listViewArrows.Size = new System.Drawing.Size(161, 296);
            this.listViewArrows.SmallImageList = this.imageListArrows;
            this.listViewArrows.StateImageList = this.imageListArrows;
            this.listViewArrows.TabIndex = 3;
            this.listViewArrows.UseCompatibleStateImageBehavior = false;
            this.listViewArrows.View = System.Windows.Forms.View.SmallIcon;
            this.listViewArrows.Click += new System.EventHandler(this.listViewArrows_Click);
            // 
            // cmdSpiegeln
            // 
            this.cmdSpiegeln.Location = new System.Drawing.Point(182, 258);
            this.cmdSpiegeln.Name = "cmdSpiegeln";
            this.cmdSpiegeln.Size = new System.Drawing.Size(142, 33);
            this.cmdSpiegeln.TabIndex = 8;
            this.cmdSpiegeln.Text = "Spiegeln";
            this.toolTip1.SetToolTip(this.cmdSpiegeln, "Spiegelt den Speil");
            this.cmdSpiegeln.UseVisualStyleBackColor = true;
            this.cmdSpiegeln.Click += new System.EventHandler(this.cmdSpiegeln_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(12, 324);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(164, 33);
            this.cmdSave.TabIndex = 9;
            this.cmdSave.Text = "Speichern";
            this.toolTip1.SetToolTip(this.cmdSave, "Speichert die gezeichneten Pfeile in dem Bild");
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Location = new System.Drawing.Point(12, 363);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(164, 33);
            this.cmdAbbrechen.TabIndex = 10;
            this.cmdAbbrechen.Text = "Abbrechen";
            this.toolTip1.SetToolTip(this.cmdAbbrechen, "Alle Änderungen am Bild verwerfen");
            this.cmdAbbrechen.UseVisualStyleBackColor = true;
            this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(2, 58);
            this.trackBar1.Maximum = 360;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(133, 45);
            this.trackBar1.TabIndex = 11;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // cmdRotateLeft
            // 
            this.cmdRotateLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdRotateLeft.Image = global::Gebaerdenschule.Properties.Resources.drehenLinks90;
            this.cmdRotateLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdRotateLeft.Location = new System.Drawing.Point(6, 19);
			this.cmdRotateLeft.Name = "cmdRotateLeft";
            this.cmdRotateLeft.Size = new System.Drawing.Size(60, 33);
			this.cmdRotateLeft.TabIndex = 5;
			this.cmdRotateLeft.Text = "90°";
			this.cmdRotateLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.cmdRotateLeft, "Pfeil um 90° nach links drehen");
			this.cmdRotateLeft.UseVisualStyleBackColor = true;
			this.cmdRotateLeft.Click += new System.EventHandler(this.cmdRotateLeft_Click);
			// 
			// cmdRotateRight
			// 
			this.cmdRotateRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdRotateRight.Image = global::Gebaerdenschule.Properties.Resources.drehenRechts90;
            this.cmdRotateRight.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdRotateRight.Location = new System.Drawing.Point(75, 19);
			this.cmdRotateRight.Name = "cmdRotateRight";
            this.cmdRotateRight.Size = new System.Drawing.Size(60, 33);
			this.cmdRotateRight.TabIndex = 1;
			this.cmdRotateRight.Text = "90°";
			this.cmdRotateRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.cmdRotateRight, "Pfeil um 90° nach rechts drehen");
			this.cmdRotateRight.UseVisualStyleBackColor = true;
			this.cmdRotateRight.Click += new System.EventHandler(this.cmdRotateRight_Click);
			// 
			// cmdArrowLarger
			// 
            this.cmdArrowLarger.BackgroundImage = global::Gebaerdenschule.Properties.Resources.plus;
            this.cmdArrowLarger.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdArrowLarger.Location = new System.Drawing.Point(99, 19);
			this.cmdArrowLarger.Name = "cmdArrowLarger";
			this.cmdArrowLarger.Size = new System.Drawing.Size(36, 33);
			this.cmdArrowLarger.TabIndex = 7;
			this.toolTip1.SetToolTip(this.cmdArrowLarger, "Pfeil vergrößern");
			this.cmdArrowLarger.UseVisualStyleBackColor = true;
			this.cmdArrowLarger.Click += new System.EventHandler(this.cmdArrowLarger_Click);
			// 
			// cmdArrowSmaler
			// 
            this.cmdArrowSmaler.BackgroundImage = global::Gebaerdenschule.Properties.Resources.minus;
            this.cmdArrowSmaler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.cmdArrowSmaler.Location = new System.Drawing.Point(6, 19);
			this.cmdArrowSmaler.Name = "cmdArrowSmaler";
			this.cmdArrowSmaler.Size = new System.Drawing.Size(36, 33);
            this.cmdArrowSmaler.TabIndex = 6;
			this.toolTip1.SetToolTip(this.cmdArrowSmaler, "Pfeil verkleinern");
			this.cmdArrowSmaler.UseVisualStyleBackColor = true;
			this.cmdArrowSmaler.Click += new System.EventHandler(this.cmdArrowSmaler_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "0°";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(106, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "360°";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdRotateLeft);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cmdRotateRight);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.trackBar1);
			this.groupBox1.Location = new System.Drawing.Point(182, 20);
			this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 110);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Drehen";
			// 
			// pictureBox2
			// 
            this.pictureBox2.Location = new System.Drawing.Point(848, 22);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(135, 120);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(345, 22);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(418, 501);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.cmdArrowSmaler);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cmdArrowLarger);
			this.groupBox2.Controls.Add(this.trackBarGroesse);
            this.groupBox2.Location = new System.Drawing.Point(182, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(142, 116);
			this.groupBox2.TabIndex = 15;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Größe ändern";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(102, 90);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 13);
			this.label4.TabIndex = 16;
			this.label4.Text = "200%";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(21, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "0%";
			// 
			// trackBarGroesse
			// 
			this.trackBarGroesse.Location = new System.Drawing.Point(6, 58);
            this.trackBarGroesse.Maximum = 100;
			this.trackBarGroesse.Minimum = -100;
			this.trackBarGroesse.Name = "trackBarGroesse";
			this.trackBarGroesse.Size = new System.Drawing.Size(133, 45);
			this.trackBarGroesse.TabIndex = 14;
			this.trackBarGroesse.Scroll += new System.EventHandler(this.trackBarGroesse_Scroll);
			// 
			// ImageEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1043, 552);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdAbbrechen);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdSpiegeln);
            this.Controls.Add(this.listViewArrows);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ImageEditorForm";
			this.Text = "Foto bearbeiten";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ImageEditorForm_Load);
			this.Resize += new System.EventHandler(this.ImageEditorForm_Resize);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGroesse)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

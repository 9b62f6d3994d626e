/*
 * Runs the one-time setup dialog that stands in for the StartForm passed to it. That form is
 * hidden while this dialog is open and shown again from FormClosed, however the dialog closes. The
 * user picks either loading the start set or starting empty, and the start-set option is disabled
 * when Config has no start-set path. OK imports the set if it was chosen, clears the first-start
 * flag, deletes the start-set file and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using System.IO;

namespace Gebaerdenschule
{
    public class FirstStartForm : System.Windows.Forms.Form
    {
        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioStartSet;
        private System.Windows.Forms.RadioButton radioStartEmpty;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label label3;
        private StartForm startForm;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstStartForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioStartSet = new System.Windows.Forms.RadioButton();
            this.radioStartEmpty = new System.Windows.Forms.RadioButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Erster Start";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(345, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Hier können Sie Ihre Gebärdenschule für den ersten Start konfigurieren.";
            // 
            // radioStartSet
            // 
            this.radioStartSet.AutoSize = true;
            this.radioStartSet.Location = new System.Drawing.Point(37, 135);
            this.radioStartSet.Name = "radioStartSet";
            this.radioStartSet.Size = new System.Drawing.Size(112, 17);
            this.radioStartSet.TabIndex = 2;
            this.radioStartSet.TabStop = true;
            this.radioStartSet.Text = "Das Startset laden";
            this.radioStartSet.UseVisualStyleBackColor = true;
            // 
            // radioStartEmpty
            // 
            this.radioStartEmpty.AutoSize = true;
            this.radioStartEmpty.Location = new System.Drawing.Point(37, 168);
            this.radioStartEmpty.Name = "radioStartEmpty";
            this.radioStartEmpty.Size = new System.Drawing.Size(213, 17);
            this.radioStartEmpty.TabIndex = 3;
            this.radioStartEmpty.TabStop = true;
            this.radioStartEmpty.Text = "Mit einer leeren Gebärdenschule starten";
            this.radioStartEmpty.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(420, 292);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(34, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(486, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "Welchen Inhalt möchten Sie in die Gebärdenschule laden? Sie können den Inhalt nac" +
                "hträglich beliebig bearbeiten oder durch zusätzliche Sets erweitern.";
            // 
            // FirstStartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(521, 346);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.radioStartEmpty);
            this.Controls.Add(this.radioStartSet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstStartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärdenschule";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirstStartForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Components

        public FirstStartForm(StartForm startForm)
        {
            this.startForm = startForm;
            this.InitializeComponent();
            startForm.Hide();
            // With no path there is nothing to import, so the empty start is preselected and is
            // the only choice left.
            if (Config.Instance.getStartSetPath() == null)
            {
                this.radioStartSet.Enabled = false;
                this.radioStartEmpty.Checked = true;
            }
        }

        private void FirstStartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            startForm.Show();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (this.radioStartSet.Checked)
            {
                Config.Instance.showLoading("Das Startset wird in die Gebärdenschule geladen. Bitte haben Sie etwas Geduld.");
                this.loadCompleteStartSet();
                Config.Instance.hideLoading();
            }
            // The flag is cleared whichever option was chosen, and even when no set was loaded.
            Config.Instance.setFirstStart(false);
            // File.Exists returns false for a null path, so this check also covers a missing path.
            if (File.Exists(Config.Instance.getStartSetPath()))
            { 
                File.Delete(Config.Instance.getStartSetPath());
            }
            this.Close();
        }
        private void loadCompleteStartSet()
        {
            if (Config.Instance.getStartSetPath() == null)
            {
                return;
            }
            SetManager sm = new SetManager();
            // Each entry of the returned list is cast to Gebaerde by the foreach and imported one
            // at a time through the same SetManager.
            System.Collections.ArrayList gebarden = sm.loadSetFile(Config.Instance.getStartSetPath(), null);
            foreach (Gebaerde g in gebarden)
            {
                sm.importGebaerde(g);
            }
        }
    }
}

/*
 * Start window for set handling with two buttons: one opens a set creation dialog built from
 * Config's Gebaerden, the other opens the set importer. Each dialog is kept in a field and reused
 * on later clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gebaerdenschule.Sets
{
    /// <summary>
    /// Einstiegsseite für die Set-Verwaltung
    /// </summary>
    public class SetForm : Form
    {
        private SetCreation setCreation;
        private SetImporter setImporter;
        private IContainer components;
        private Button cmdCreate;
        private Button cmdLoadSet;
        private ToolTip toolTip1;

        public SetForm()
        {
            InitializeComponent();
        }

        private void cmdCreate_Click(object sender, EventArgs e)
        {
            // A modal dialog closed by the user is only hidden, not disposed, so the same instance
            // is shown again with its earlier state; a new one is built only when none exists yet
            // or the old one was disposed.
            if (setCreation == null || setCreation.IsDisposed)
            {
                setCreation = new SetCreation(Config.Instance.getGebaerden());
            }
            setCreation.ShowDialog();
        }

        private void cmdLoadSet_Click(object sender, EventArgs e)
        {
            if (setImporter == null || setImporter.IsDisposed)
            {
                setImporter = new SetImporter();
            }
            setImporter.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetForm));
            this.cmdCreate = new Button();
            this.cmdLoadSet = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cmdCreate
            // 
            this.cmdCreate.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdCreate.Location = new Point(46, 65);
            this.cmdCreate.Name = "cmdCreate";
            this.cmdCreate.Size = new Size(163, 145);
            this.cmdCreate.TabIndex = 0;
            this.cmdCreate.Text = "Set erstellen";
            this.toolTip1.SetToolTip(this.cmdCreate, "Erstellen einer Set Datei");
            this.cmdCreate.UseVisualStyleBackColor = true;
            this.cmdCreate.Click += new EventHandler(this.cmdCreate_Click);
            // 
            // cmdLoadSet
            // 
            this.cmdLoadSet.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdLoadSet.Location = new Point(309, 65);
            this.cmdLoadSet.Name = "cmdLoadSet";
            this.cmdLoadSet.Size = new Size(163, 145);
            this.cmdLoadSet.TabIndex = 1;
            this.cmdLoadSet.Text = "Set laden";
            this.toolTip1.SetToolTip(this.cmdLoadSet, "Laden einer Set Datei");
            this.cmdLoadSet.UseVisualStyleBackColor = true;
            this.cmdLoadSet.Click += new EventHandler(this.cmdLoadSet_Click);
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(537, 292);
            this.Controls.Add(this.cmdLoadSet);
            this.Controls.Add(this.cmdCreate);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sets";
            this.ResumeLayout(false);
        }
    }
}

namespace Gebaerdenschule
{
    partial class StartScreen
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
            this.pictureHandbuch = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdSets = new System.Windows.Forms.Button();
            this.cmdGameGesture = new System.Windows.Forms.Button();
            this.cmdMemory = new System.Windows.Forms.Button();
            this.cmdUser = new System.Windows.Forms.Button();
            this.cmdAllocate = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdView = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHandbuch)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureHandbuch
            // 
            this.pictureHandbuch.BackgroundImage = global::Gebaerdenschule.Properties.Resources.kleinesbuch;
            this.pictureHandbuch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureHandbuch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureHandbuch.Location = new System.Drawing.Point(721, 473);
            this.pictureHandbuch.Name = "pictureHandbuch";
            this.pictureHandbuch.Size = new System.Drawing.Size(30, 18);
            this.pictureHandbuch.TabIndex = 20;
            this.pictureHandbuch.TabStop = false;
            this.pictureHandbuch.Click += new System.EventHandler(this.pictureHandbuch_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(514, 570);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(25, 13);
            this.lblInfo.TabIndex = 19;
            this.lblInfo.Text = "Info";
            this.lblInfo.Click += new System.EventHandler(this.lblInfo_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.BackColor = System.Drawing.Color.FromArgb(206, 113, 76);
            this.cmdEdit.BackgroundImage = global::Gebaerdenschule.Properties.Resources.karteiverwalten;
            this.cmdEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdEdit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdEdit.FlatAppearance.BorderSize = 5;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEdit.Location = new System.Drawing.Point(361, 382);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(293, 73);
            this.cmdEdit.TabIndex = 18;
            this.cmdEdit.UseVisualStyleBackColor = false;
            this.cmdEdit.Click += new System.EventHandler(this.imgEdit_Click);
            // 
            // cmdSets
            // 
            this.cmdSets.BackColor = System.Drawing.Color.FromArgb(206, 113, 76);
            this.cmdSets.BackgroundImage = global::Gebaerdenschule.Properties.Resources.setsverwalten;
            this.cmdSets.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdSets.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSets.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdSets.FlatAppearance.BorderSize = 5;
            this.cmdSets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSets.Location = new System.Drawing.Point(361, 473);
            this.cmdSets.Name = "cmdSets";
            this.cmdSets.Size = new System.Drawing.Size(293, 73);
            this.cmdSets.TabIndex = 17;
            this.cmdSets.UseVisualStyleBackColor = false;
            this.cmdSets.Click += new System.EventHandler(this.cmdSets_Click);
            // 
            // cmdGameGesture
            // 
            this.cmdGameGesture.BackColor = System.Drawing.Color.FromArgb(244, 204, 129);
            this.cmdGameGesture.BackgroundImage = global::Gebaerdenschule.Properties.Resources.spielgebaerden;
            this.cmdGameGesture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdGameGesture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGameGesture.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdGameGesture.FlatAppearance.BorderSize = 5;
            this.cmdGameGesture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGameGesture.Location = new System.Drawing.Point(796, 20);
            this.cmdGameGesture.Name = "cmdGameGesture";
            this.cmdGameGesture.Size = new System.Drawing.Size(174, 254);
            this.cmdGameGesture.TabIndex = 16;
            this.cmdGameGesture.UseVisualStyleBackColor = false;
            this.cmdGameGesture.Click += new System.EventHandler(this.cmdGameGesture_Click);
            // 
            // cmdMemory
            // 
            this.cmdMemory.BackColor = System.Drawing.Color.FromArgb(244, 204, 129);
            this.cmdMemory.BackgroundImage = global::Gebaerdenschule.Properties.Resources.spielmemory;
            this.cmdMemory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdMemory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdMemory.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdMemory.FlatAppearance.BorderSize = 5;
            this.cmdMemory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMemory.Location = new System.Drawing.Point(552, 20);
            this.cmdMemory.Name = "cmdMemory";
            this.cmdMemory.Size = new System.Drawing.Size(182, 254);
            this.cmdMemory.TabIndex = 15;
            this.cmdMemory.UseVisualStyleBackColor = false;
            this.cmdMemory.Click += new System.EventHandler(this.cmdMemory_Click);
            // 
            // cmdUser
            // 
            this.cmdUser.BackColor = System.Drawing.Color.FromArgb(206, 113, 76);
            this.cmdUser.BackgroundImage = global::Gebaerdenschule.Properties.Resources.meinegebaerden;
            this.cmdUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdUser.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdUser.FlatAppearance.BorderSize = 5;
            this.cmdUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUser.Location = new System.Drawing.Point(23, 20);
            this.cmdUser.Name = "cmdUser";
            this.cmdUser.Size = new System.Drawing.Size(204, 254);
            this.cmdUser.TabIndex = 14;
            this.cmdUser.UseVisualStyleBackColor = false;
            this.cmdUser.Click += new System.EventHandler(this.cmdUser_Click);
            // 
            // cmdAllocate
            // 
            this.cmdAllocate.BackColor = System.Drawing.Color.FromArgb(244, 204, 129);
            this.cmdAllocate.BackgroundImage = global::Gebaerdenschule.Properties.Resources.spielzuordnen;
            this.cmdAllocate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdAllocate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAllocate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdAllocate.FlatAppearance.BorderSize = 5;
            this.cmdAllocate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAllocate.Location = new System.Drawing.Point(299, 20);
            this.cmdAllocate.Name = "cmdAllocate";
            this.cmdAllocate.Size = new System.Drawing.Size(179, 254);
            this.cmdAllocate.TabIndex = 13;
            this.cmdAllocate.UseVisualStyleBackColor = false;
            this.cmdAllocate.Click += new System.EventHandler(this.cmdAllocate_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.BackColor = System.Drawing.Color.FromArgb(206, 113, 76);
            this.cmdPrint.BackgroundImage = global::Gebaerdenschule.Properties.Resources.drucken;
            this.cmdPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdPrint.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdPrint.FlatAppearance.BorderSize = 5;
            this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdPrint.Location = new System.Drawing.Point(361, 293);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(293, 73);
            this.cmdPrint.TabIndex = 12;
            this.cmdPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPrint.UseVisualStyleBackColor = false;
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdView
            // 
            this.cmdView.BackColor = System.Drawing.Color.FromArgb(206, 113, 76);
            this.cmdView.BackgroundImage = global::Gebaerdenschule.Properties.Resources.meinegebaerdenkartei;
            this.cmdView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdView.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdView.FlatAppearance.BorderSize = 5;
            this.cmdView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdView.Location = new System.Drawing.Point(23, 293);
            this.cmdView.Name = "cmdView";
            this.cmdView.Size = new System.Drawing.Size(306, 253);
            this.cmdView.TabIndex = 11;
            this.cmdView.UseVisualStyleBackColor = false;
            this.cmdView.Click += new System.EventHandler(this.button1_Click);
            // 
            // StartScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureHandbuch);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdSets);
            this.Controls.Add(this.cmdGameGesture);
            this.Controls.Add(this.cmdMemory);
            this.Controls.Add(this.cmdUser);
            this.Controls.Add(this.cmdAllocate);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.cmdView);
            this.Name = "StartScreen";
            this.Size = new System.Drawing.Size(1170, 605);
            this.Resize += new System.EventHandler(this.StartScreen_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHandbuch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureHandbuch;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdSets;
        private System.Windows.Forms.Button cmdGameGesture;
        private System.Windows.Forms.Button cmdMemory;
        private System.Windows.Forms.Button cmdUser;
        private System.Windows.Forms.Button cmdAllocate;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Button cmdView;
    }
}

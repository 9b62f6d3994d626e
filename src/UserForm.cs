/*
 * Lets the operator pick a person from a list, edit that person's name and chosen signs in a
 * GebaerdenSelector, and log in as them. The list comes from a demo or database DAO chosen by
 * Config, and Config's default user is always inserted at index 0. The combo box items are kept in
 * the same order, so a selected index addresses users directly. Switching people goes through
 * loadUser, which first saves the outgoing person's sign selection as a diff against their stored
 * list. saveMode suppresses that save while no valid selection is shown, and the default user is
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gebaerdenschule.Data;
using System.Collections;
using Gebaerdenschule.UiComponents;
namespace Gebaerdenschule
{
    public class UserForm : Form
    {
        private IContainer components = null;
        private GebaerdenSelector gebaerdenSelector1;
        private ComboBox komUserSelect;
        private Button cmdLogin;
        private TextBox txtUserName;
        private User currentUser;
        private UserDaoInterface userDao;
        /// <summary>
        /// Holds Config's default user at index 0, followed by the DAO's users in the same order as
        /// komUserSelect's items; loadSearchField replaces it rather than refilling it.
        /// </summary>
        private ArrayList users = new ArrayList();
        /// <summary>
        /// Speichern, bei Gebärdenänderung
        /// </summary>
        private Boolean saveMode = true;

        private Button cmdPrevious;
        private Button cmdFirst;
        private Button cmdLast;
        private Button cmdNext;
        private Button cmdNeu;
        private TextBox txtUserCount;
        private TextBox txtCurrentIndex;
        private Button cmdDelete;
        private ToolTip toolTip1;
        /// <summary>
        /// Set by cmdLogin_Click so the close handler does not save again after login has already
        /// saved; Load resets it.
        /// </summary>
        private Boolean loginClicked;

        public UserForm()
        {
            InitializeComponent();
            if (Config.Instance.getDemo())
            {
                userDao = new UserDemoDao();
            }
            else
            {
                userDao = new UserMdbDao();
            }

            loadSearchField();

            // Config's user may be a different object from the list entry with the same id.
            // Swapping in the list entry lets users.Contains and IndexOf find it for the index
            // display and navigation.
            currentUser = Config.Instance.getUser();
            foreach (User user in users)
            {
                if (user.getId() == currentUser.getId())
                {
                    currentUser = user;
                }
            }

            gebaerdenSelector1.setAvailableGebaerden(Config.Instance.getGebaerden());

            // Suppresses the save at the start of loadUser: the selector does not yet show this
            // user's signs, so a diff now would compare the stored list against the wrong
            // selection.
            saveMode = false;
            loadUser(currentUser);
            saveMode = true;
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserForm));
            komUserSelect = new ComboBox();
            cmdLogin = new Button();
            txtUserName = new TextBox();
            cmdNeu = new Button();
            txtUserCount = new TextBox();
            txtCurrentIndex = new TextBox();
            cmdPrevious = new Button();
            cmdFirst = new Button();
            cmdLast = new Button();
            cmdNext = new Button();
            cmdDelete = new Button();
            toolTip1 = new ToolTip(components);
            gebaerdenSelector1 = new GebaerdenSelector();
            this.SuspendLayout();
            // 
            // komUserSelect
            // 
            komUserSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            komUserSelect.DropDownWidth = 500;
            komUserSelect.FormattingEnabled = true;
            komUserSelect.Location = new Point(27, 22);
            komUserSelect.Name = "komUserSelect";
            komUserSelect.Size = new Size(19, 21);
            komUserSelect.TabIndex = 0;
            toolTip1.SetToolTip(komUserSelect, "Nutzer suchen");
            komUserSelect.SelectedIndexChanged += new EventHandler(komUserSelect_SelectedIndexChanged);
            // 
            // cmdLogin
            // 
            cmdLogin.Location = new Point(434, 436);
            cmdLogin.Name = "cmdLogin";
            cmdLogin.Size = new Size(98, 36);
            cmdLogin.TabIndex = 2;
            cmdLogin.Text = "Anmelden";
            cmdLogin.UseVisualStyleBackColor = true;
            cmdLogin.Click += new EventHandler(cmdLogin_Click);
            // 
            // txtUserName
            // 
            txtUserName.Location = new Point(52, 22);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(274, 20);
            txtUserName.TabIndex = 3;
            txtUserName.Leave += new EventHandler(txtUserName_Leave);
            // 
            // cmdNeu
            // 
            cmdNeu.Location = new Point(452, 19);
            cmdNeu.Name = "cmdNeu";
            cmdNeu.Size = new Size(80, 23);
            cmdNeu.TabIndex = 26;
            cmdNeu.Text = "Neu";
            toolTip1.SetToolTip(cmdNeu, "Neuer Nutzer");
            cmdNeu.UseVisualStyleBackColor = true;
            cmdNeu.Click += new EventHandler(cmdNeu_Click);
            // 
            // txtUserCount
            // 
            txtUserCount.Location = new Point(286, 451);
            txtUserCount.Name = "txtUserCount";
            txtUserCount.Size = new Size(109, 20);
            txtUserCount.TabIndex = 25;
            toolTip1.SetToolTip(txtUserCount, "Nutzeranzahl");
            txtUserCount.Visible = false;
            // 
            // txtCurrentIndex
            // 
            txtCurrentIndex.Location = new Point(121, 451);
            txtCurrentIndex.Name = "txtCurrentIndex";
            txtCurrentIndex.Size = new Size(61, 20);
            txtCurrentIndex.TabIndex = 24;
            toolTip1.SetToolTip(txtCurrentIndex, "Aktueller Nutzer");
            txtCurrentIndex.Visible = false;
            // 
            // cmdPrevious
            // 
            cmdPrevious.BackgroundImage = (Image)resources.GetObject("cmdPrevious.BackgroundImage");
            cmdPrevious.BackgroundImageLayout = ImageLayout.Zoom;
            cmdPrevious.Location = new Point(73, 437);
            cmdPrevious.Name = "cmdPrevious";
            cmdPrevious.Size = new Size(42, 35);
            cmdPrevious.TabIndex = 30;
            toolTip1.SetToolTip(cmdPrevious, "Vorheriger Nutzer");
            cmdPrevious.UseVisualStyleBackColor = true;
            cmdPrevious.Visible = false;
            cmdPrevious.Click += new EventHandler(cmdPrevious_Click);
            // 
            // cmdFirst
            // 
            cmdFirst.BackgroundImage = Gebaerdenschule.Properties.Resources.Erste;
            cmdFirst.BackgroundImageLayout = ImageLayout.Zoom;
            cmdFirst.Location = new Point(25, 437);
            cmdFirst.Name = "cmdFirst";
            cmdFirst.Size = new Size(42, 35);
            cmdFirst.TabIndex = 29;
            toolTip1.SetToolTip(cmdFirst, "Erster Nutzer");
            cmdFirst.UseVisualStyleBackColor = true;
            cmdFirst.Visible = false;
            cmdFirst.Click += new EventHandler(cmdFirst_Click);
            // 
            // cmdLast
            // 
            cmdLast.BackgroundImage = Gebaerdenschule.Properties.Resources.Letzte;
            cmdLast.BackgroundImageLayout = ImageLayout.Zoom;
            cmdLast.Location = new Point(236, 437);
            cmdLast.Name = "cmdLast";
            cmdLast.Size = new Size(42, 35);
            cmdLast.TabIndex = 28;
            toolTip1.SetToolTip(cmdLast, "Letzter Nutzer");
            cmdLast.UseVisualStyleBackColor = true;
            cmdLast.Visible = false;
            cmdLast.Click += new EventHandler(cmdLast_Click);
            // 
            // cmdNext
            // 
            cmdNext.BackgroundImage = (Image)resources.GetObject("cmdNext.BackgroundImage");
            cmdNext.BackgroundImageLayout = ImageLayout.Zoom;
            cmdNext.Location = new Point(188, 437);
            cmdNext.Name = "cmdNext";
            cmdNext.Size = new Size(42, 35);
            cmdNext.TabIndex = 27;
            toolTip1.SetToolTip(cmdNext, "Nächster Nutzer");
            cmdNext.UseVisualStyleBackColor = true;
            cmdNext.Visible = false;
            cmdNext.Click += new EventHandler(cmdNext_Click);
            // 
            // cmdDelete
            // 
            cmdDelete.Location = new Point(350, 19);
            cmdDelete.Name = "cmdDelete";
            cmdDelete.Size = new Size(86, 23);
            cmdDelete.TabIndex = 31;
            cmdDelete.Text = "Löschen";
            cmdDelete.UseVisualStyleBackColor = true;
            cmdDelete.Click += new EventHandler(cmdDelete_Click);
            // 
            // gebaerdenSelector1
            // 
            gebaerdenSelector1.AllButtonsVisible = true;
            gebaerdenSelector1.BackColor = Color.Transparent;
            gebaerdenSelector1.CategoryFilter = true;
            gebaerdenSelector1.Location = new Point(27, 65);
            gebaerdenSelector1.Name = "gebaerdenSelector1";
            gebaerdenSelector1.Size = new Size(505, 365);
            gebaerdenSelector1.TabIndex = 1;
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(567, 502);
            this.Controls.Add(cmdDelete);
            this.Controls.Add(cmdPrevious);
            this.Controls.Add(cmdFirst);
            this.Controls.Add(cmdLast);
            this.Controls.Add(cmdNext);
            this.Controls.Add(cmdNeu);
            this.Controls.Add(txtUserCount);
            this.Controls.Add(txtCurrentIndex);
            this.Controls.Add(txtUserName);
            this.Controls.Add(cmdLogin);
            this.Controls.Add(gebaerdenSelector1);
            this.Controls.Add(komUserSelect);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Meine Gebärden";
            this.FormClosed += new FormClosedEventHandler(UserForm_FormClosed);
            this.Load += new EventHandler(UserForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void loadSearchField()
        {
            users.Clear();
            users = userDao.getAllUser();
            // Index 0 is always the default user, which keeps list indexes and combo indexes
            // aligned.
            users.Insert(0, Config.Instance.getDefaultUser());

            komUserSelect.Items.Clear();
            foreach (User user in users)
            {
                komUserSelect.Items.Add(user.Name);
                // The database DAO rereads new objects: the current user becomes its entry again.
                if (currentUser != null && user.getId() == currentUser.getId())
                {
                    currentUser = user;
                }
            }
        }

        private void komUserSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This index is valid because komUserSelect.Items is filled in the same order as
            // users.
            loadUser((User)users[komUserSelect.SelectedIndex]);
        }

        /// <summary>
        /// Saves the shown selection and hands the chosen user to Config, or the default user when
        /// none is loaded, then closes the form.
        /// </summary>
        private void cmdLogin_Click(object sender, EventArgs e)
        {
            this.loginClicked = true;
            if (currentUser != null)
            {
                save();
                Config.Instance.setUser(currentUser);
            }
            else
            {
                Config.Instance.setUser(Config.Instance.getDefaultUser());
            }
            this.Close();
        }


        private void loadUser(User user)
        {
            // Runs before currentUser changes, so the outgoing user's edits are stored rather than
            // the incoming user's.
            save();
            saveMode = false;
            if (user != null)
            {
                currentUser = user;
            }
            else
            {
                currentUser = Config.Instance.getDefaultUser();
            }
            
            gebaerdenSelector1.setSelectedGebaerden(currentUser.getUserGebaerden());
            txtUserName.Text = currentUser.Name;

            //Standard
            if (currentUser.getId() == Config.Instance.getDefaultUser().getId())
            {
                // The default user is read-only: its signs, its name and its deletion are all
                // locked.
                gebaerdenSelector1.setEnabled(false);
                txtUserName.Enabled = false;
                cmdDelete.Enabled = false;
            }
            else
            {
                gebaerdenSelector1.setEnabled(true);
                txtUserName.Enabled = true;
                cmdDelete.Enabled = true;
            }
            // A user not yet in users, such as one just created by cmdNeu before the list is
            // reloaded, is shown as one past the end. With 3 users that reads 4 and von 3 (4).
            if (users.Contains(currentUser))
            {
                txtUserCount.Text = "von " + users.Count;
                txtCurrentIndex.Text = (users.IndexOf(currentUser) + 1) + "";
            }
            else
            {
                txtCurrentIndex.Text = users.Count + 1 + "";
                txtUserCount.Text = "von " + users.Count + " (" + (users.Count + 1) + ")";
            }
            if (currentUser.getId() == Config.Instance.getDefaultUser().getId())
            {
                // Leaves saving off for the default user, so the next loadUser or close does not
                // store its signs.
                saveMode = false;
            }
            else
            {
                saveMode = true;
            }
        }
        /// <summary>
        /// Writes only the difference between the stored and selected signs through the DAO, and
        /// mirrors each change in the list returned by getUserGebaerden; Contains compares with
        /// Equals. For stored {A, B} and selected {B, C}, A is removed and C is added.
        /// </summary>
        private void saveGebaerden()
        {
            if (currentUser == null || currentUser.getId() == Config.Instance.getDefaultUser().getId())
            {
                return;
            }
            ArrayList existing = currentUser.getUserGebaerden();
            ArrayList newGebaerden = gebaerdenSelector1.getSelectedGebaerden();
            ArrayList toRemove = new ArrayList();
            ArrayList toAdd = new ArrayList();

            foreach (Gebaerde g in newGebaerden)
            {
                if (!existing.Contains(g))
                {
                    toAdd.Add(g);
                }
            }

            foreach (Gebaerde g in existing)
            {
                if (!newGebaerden.Contains(g))
                {
                    toRemove.Add(g);
                }
            }

            // Changes are collected first because removing from existing while enumerating it
            // would make the ArrayList enumerator throw.
            foreach (Gebaerde g in toRemove)
            {
                userDao.removeGebaerde(currentUser, g);
                existing.Remove(g);
            }
            foreach (Gebaerde g in toAdd)
            {
                userDao.addGebaerde(currentUser, g);
                existing.Add(g);
            }

        }

        private void cmdFirst_Click(object sender, EventArgs e)
        {
            // Index 0 is the default user.
            loadUser((User)users[0]);
        }

        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            if (users.IndexOf(currentUser) > 0)
            {
                loadUser((User)users[users.IndexOf(currentUser) - 1]);
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // If currentUser is not in users, IndexOf gives -1, which passes this check and loads
            // users[0]; cmdPrevious_Click does nothing in the same case.
            if (users.IndexOf(currentUser) < users.Count - 1)
            {
                loadUser(((User)users[users.IndexOf(currentUser) + 1]));
            }
        }

        private void cmdLast_Click(object sender, EventArgs e)
        {
            loadUser((User)users[users.Count - 1]);

        }

        private void cmdNeu_Click(object sender, EventArgs e)
        {
            User user = new User();
            user.Name = "Neuer Nutzer";
            // The new user is persisted before loadUser. loadSearchField then rereads the list and
            // swaps currentUser for the matching reread entry.
            userDao.save(user);
            loadUser(user);
            loadSearchField();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {

            // Asks for confirmation, deletes through the DAO, reloads the list and falls back to
            // the default user. The button is disabled while the default user is shown.
            if (currentUser == null)
            {
                return;
            }
            if (MessageBox.Show("Soll der Nutzer " + currentUser.Name + " wirklich gelöscht werden?", "Nutzer löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                userDao.delete(currentUser);
                loadSearchField();
                loadUser(Config.Instance.getDefaultUser());
            }
        }

        /// <summary>
        /// Speichert Benutzerdaten falls notig ab
        /// </summary>
        private void save()
        {
            // Skipped while loading, when nothing is loaded, and for the read-only default user.
            if (!saveMode || currentUser == null || currentUser.getId() == Config.Instance.getDefaultUser().getId())
            {
                return;
            }
            saveGebaerden();
        }

        private void txtUserName_Leave(object sender, EventArgs e)
        {
            // Acts only when the text changed. An empty name becomes Kein Name in both the user
            // and the box, then the user is saved and the list reloaded so the combo shows the new
            // name.
            if (currentUser.Name != txtUserName.Text)
            {
                currentUser.Name = txtUserName.Text;
                if (currentUser.Name == "")
                {
                    currentUser.Name = "Kein Name";
                    txtUserName.Text = "Kein Name";
                }
                userDao.save(currentUser);
                loadSearchField();
            }
        }

        private void UserForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without login still stores the shown selection but leaves Config's user
            // unchanged.
            if (!this.loginClicked)
            {
                if(currentUser!=null)
                 save();
            }
        }

        private void UserForm_Load(object sender, EventArgs e)
        {
            this.loginClicked = false;
            // Reloads Config's user when the form is shown, which first runs save() for the user
            // the constructor loaded.
            loadUser(Config.Instance.getUser());
        }
    }
}

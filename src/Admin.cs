/*
 * Admin form that loads signs through the data access object chosen in the shared Config, shows a
 * random one, and runs export jobs. The radio buttons, path box and image-object check box write
 * straight into Config.Instance, so later calls to Config.Instance.getGebaerdenDao() return the
 * chosen kind. The load button fills the gebaerden dictionary, which the random display and the
 * OLE blob button then read. The XML export instead reads its own copy from a new MDB DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Gebaerdenschule.Data;

namespace Gebaerdenschule
{

    /// <summary>
    /// Admin functions to generate the MdbMediaDb and XmlMediaDb from the OleDb MDB Db
    /// </summary>
    public partial class Admin : Form
    {
        /// <summary>
        /// Signs keyed by id. It stays empty until a load replaces it, so the random and blob
        /// buttons do nothing before "Gebärden laden" is pressed.
        /// </summary>
        private Dictionary<long, Gebaerde> gebaerden = new Dictionary<long, Gebaerde>();
        private GebaerdenDaoInterface dao;
        private Random rnd = new Random(); //This stores the random that'll be used later in the program.

        public Admin()
        {
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Puts the current Config values into the controls. Setting txtDataPath.Text raises
        /// TextChanged when the text differs, which writes the same path back into Config.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            selectCurrentDao();
            txtDataPath.Text = Config.Instance.getDataPath();
            checkUseImageObjects.Checked = Config.Instance.useImageObjects();

        }

        private void loadGebaerden()
        {
            dao = Config.Instance.getGebaerdenDao();
            gebaerden = dao.getAllGebaerden();
        }

        private void cmd1_Click(object sender, EventArgs e)
        {

            // Without this guard Next(0) would return 0, and indexing the empty list would throw.
            if (gebaerden.Count == 0) return;


            // Next(n) returns 0 to n-1, e.g. 0 to 4 for five signs, and the i-th loaded sign is
            // shown.
            int i = rnd.Next(gebaerden.Count);
        
            // The values are copied into a list so the random index can address them; the order is
            // the dictionary's enumeration order.
            Gebaerde ge = new List<Gebaerde>(gebaerden.Values)[i];

            string symbolImagePath = ge.getSymbolImagePath();


            gebaerdenBild1.seGebaerde(ge);

            if (ge.getTitle() != null)
            {
                label1.Text = ge.getTitle();
            }
            else
            {
                label1.Text = "no Title";
            }
            try
            {
                // Only a non-empty symbol path loads an image. The previous image is disposed
                // before the new one replaces it, and a missing file clears the logo instead of
                // raising an error.
                if (ge.getSymbolImagePath().Length > 0)
                {
                    Image img = Image.FromFile(symbolImagePath);
                    if (imgLogo.Image != null) imgLogo.Image.Dispose();
                    imgLogo.Image = img;
                }

            }
            catch (System.IO.FileNotFoundException)
            {
                imgLogo.Image = null;

            }


        }
        /// <summary>
        /// this loads the MDB files and saves its images to the ole objects
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GebaerdenMdbDao dao = new GebaerdenMdbDao();
            // Writes the images of every sign currently loaded, whichever DAO loaded them, into
            // the MDB's OLE objects through a new MDB DAO.
            foreach (Gebaerde g in gebaerden.Values)
            {
                dao.saveGebaerdenImagesToOleDbBlob(g);
            }

        }

        private void cmdxml_Click(object sender, EventArgs e)
        {
            Dictionary<long, Gebaerde> mdbGebaerden = new Dictionary<long, Gebaerde>();

            GebaerdenMdbDao mdbdao = new GebaerdenMdbDao();

            // Reads directly from the MDB, whatever DAO the radio buttons have chosen.
            mdbGebaerden = mdbdao.getAllGebaerden();

            // The notice appears when withImages is unchecked but Config uses image objects. The
            // condition below still picks GebaerdenUtils.getXMLExportGeaberde whenever either flag
            // is set; a plain GebaerdeXMLExport is written only with both off.
            if (!checkwithImages.Checked && Config.Instance.useImageObjects())
            {
                MessageBox.Show("images from ole db object will be included");


            }

            foreach (Gebaerde ge in mdbGebaerden.Values)
            {
                GebaerdenUtils.writeXml(checkwithImages.Checked || Config.Instance.useImageObjects() ? GebaerdenUtils.getXMLExportGeaberde(ge) : new GebaerdeXMLExport(ge));

            }
            MessageBox.Show("ready");
        }

        #region load gebärden from selected DAO

        private void cmdLoadgebaerden_Click(object sender, EventArgs e)
        {

            dao = Config.Instance.getGebaerdenDao();
            gebaerden = dao.getAllGebaerden();
            txtCount.Text = gebaerden.Count + "";
            // The selector receives a new ArrayList built from the values, not the dictionary
            // itself.
            gebaerdenSelector1.setAvailableGebaerden(new System.Collections.ArrayList(this.gebaerden.Values));
        }

        private void selectCurrentDao()
        {
            // Compares the current DAO's type with each of the three kinds and selects the
            // matching radio button; a DAO of any other type selects none.
            if (Config.Instance.getGebaerdenDao() is GebaerdenXMLDao) radioXML.Select();
            if (Config.Instance.getGebaerdenDao() is GebaerdenMdbDao) radioMdb.Select();
            if (Config.Instance.getGebaerdenDao() is InMemoryGebaerdenDao) radioinMemory.Select();

        }

        /// <summary>
        /// Each radio handler acts only for the button that became checked, since unchecking the
        /// previous button in the group also raises CheckedChanged. It then installs a fresh DAO
        /// instance in Config.
        /// </summary>
        private void radioMdb_CheckedChanged(object sender, EventArgs e)
        {
            if (radioMdb.Checked) Config.Instance.setGebaerdenDao(new GebaerdenMdbDao());
        }

        private void radioXML_CheckedChanged(object sender, EventArgs e)
        {
            if (radioXML.Checked) Config.Instance.setGebaerdenDao(new GebaerdenXMLDao());
        }

        private void radioinMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (radioinMemory.Checked) Config.Instance.setGebaerdenDao(new InMemoryGebaerdenDao());
        }

        #endregion

        /// <summary>
        /// Every edit writes the path to Config at once, one call per change of the text.
        /// </summary>
        private void txtDataPath_TextChanged(object sender, EventArgs e)
        {
            Config.Instance.setDataPath(txtDataPath.Text);

        }

        private void checkUseImageObjects_CheckedChanged(object sender, EventArgs e)
        {
            Config.Instance.setUseImageObjects(checkUseImageObjects.Checked);

        }

    }

}

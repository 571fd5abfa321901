/*
 * Collects a new profile's name, source directory and Cygwin bin directory, then saves them
 * through the shared Config and refreshes the Gui's profile list. The save handler first checks
 * for a case-insensitive name clash, then checks that all three boxes are filled, and only then
 * writes the config and closes. Both Browse buttons share one folder dialog and copy the chosen
 * path into their own box.
 */
using System;
using System.Windows.Forms;
namespace Winx
{
    public partial class NewProf : Form
    {
        private Config con;
        private Gui form;
        private String path;

        public NewProf()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving reads con and form, and only this constructor sets them.
        /// </summary>
        public NewProf(Config c, Gui g)
        {
            InitializeComponent();
            con = c;
            form = g;
        }

        private void Btn_SaveProf_Click(object sender, EventArgs e)
        {
            if (DoesUserExist() == false)
            {
                if (AreFieldsCompleted())
                {
                    // Values go to con before WriteConfig runs, and form is flagged and refreshed
                    // before this window closes.
                    con.SetID(Bx_NewProfName.Text);
                    con.SetSrc(Bx_NewProfCompDir.Text);
                    con.SetCygBin(Bx_CygBin.Text);
                    con.WriteConfig();
                    form.newUser = true;
                    form.RepopulateProfiles();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("All Fields Need to be Completed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("User Already Exists!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
        }
        /// <summary>
        /// Both sides are lowercased, so a typed "Dev" matches a stored "dev".
        /// </summary>
        private bool DoesUserExist()
        {
            String[] users = con.GetUserIDs();
            foreach(String s in users)
            {
                if(s.ToLower().Equals(Bx_NewProfName.Text.ToLower()))
                {
                    // The User Entered is already in the list of profiles.
                    return true;
                }
            }
            return false; // Nothing Matches, User Doesn't Exist.
        }
        /// <summary>
        /// Only exactly empty text fails, so a box holding just spaces counts as completed.
        /// </summary>
        private bool AreFieldsCompleted()
        {
            if (Bx_NewProfName.Text.Equals(""))
                return false;
            if (Bx_NewProfCompDir.Text.Equals(""))
                return false;
            if (Bx_CygBin.Text.Equals(""))
                return false;
            return true;
        }

        private void Btn_NewProfBrowse_Click(object sender, EventArgs e)
        {
            DialogResult res = folderBrowserDialog1.ShowDialog();
            if(res == DialogResult.OK)
            {
                // path is shared by both Browse handlers and holds the folder picked last; Cancel
                // leaves it and the box unchanged.
                path = folderBrowserDialog1.SelectedPath;
                Bx_NewProfCompDir.Text = path;
            }
        }

        private void Btn_CygBinBrowse_Click(object sender, EventArgs e)
        {
            DialogResult res = folderBrowserDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath;
                Bx_CygBin.Text = path;
            }
        }
    }
}

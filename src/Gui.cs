/*
 * WinXINU -- Gui.cs
 */

using System;
using System.ComponentModel;
using System.Threading;

namespace Winx
{
    /// <summary>
    /// Main window. It builds its controls, then routes menu, button and key events to a Config
    /// profile store, a Status query object, a Compiler bound to the compile output box, and up to
    /// two XinuCon links: xinu for the Xinu Interaction tab and serialPort2 for the Serial Port 2
    /// tab. Each link field is either null or holds a connection object. Most connect handlers put
    /// it back to null when connect returns CONN_NA or NO_BE_FREE, so the next attempt starts with
    /// a fresh XinuCon.
    /// </summary>
    public class Gui : System.Windows.Forms.Form
    {
	
		/// <summary>
		/// Last folder picked with the source Browse button. It only mirrors Bx_Source, and the
		/// profile code reads the box, not this field.
		/// </summary>
		private String strSourcePath;
		/// <summary>
		/// Last folder picked with the Cygwin Browse button. Like strSourcePath, it only mirrors
		/// the text box.
		/// </summary>
		private String strEnvPath;
	
		/// <summary>
		/// Starts with a count of 0 and a maximum of 1. The first WaitOne blocks until some thread
		/// calls Release, and a second Release with no wait in between throws
		/// SemaphoreFullException.
		/// </summary>
		public Semaphore mipsConsoleSemaphore = new Semaphore(0, 1);	//0-initial, 1-maximum

	    /// <summary>
	    /// The compiler takes both paths when it is built. Every handler that changes the Cygwin or
	    /// source path therefore builds a new one instead of updating this one.
	    /// </summary>
	    Compiler compiler;	
		/// <summary>
		/// Profile store. Loading an XML file replaces the whole object.
		/// </summary>
		Config configuration;
	
		Status statObj;
		ServerSettings serverConfig;
		/// <summary>
		/// First console link, shown in Bx_Interact. Null when no connection has been made or after
		/// a failed or closed one.
		/// </summary>
		XinuCon xinu;
		/// <summary>
		/// Second console link, shown in Bx_SPort2. It follows the same null rules as xinu.
		/// </summary>
		XinuCon serialPort2;
		/// <summary>
		/// When true, the next RepopulateProfiles selects the last profile entry. That call then
		/// sets it back to false, so it takes effect only once.
		/// </summary>
		public bool newUser;
		
		/// <summary>
		/// InitializeComponent must run first, because every control used below is created there.
		/// CreateObjects must run before the combo boxes are filled, because it creates
		/// configuration and statObj.
		/// </summary>
		public Gui()
		{
            InitializeComponent();

			CreateObjects();
			newUser = false;
			
			//populates the profile combo box
			ComBx_ID.Items.Clear();
			// Filling ComBx_ID selects entry 0, which fires ComBx_ID_SelectedIndexChanged. That
			// handler sets lbl_ActiveName to the profile ID, so the backend lists below are
			// fetched for that profile. With no profiles nothing is selected and lbl_ActiveName
			// stays empty.
			populateCombBox(configuration.GetUserIDs(), ComBx_ID);
			//populates the backend preference combo box
			ComBx_BckEndPref.Items.Clear();			
			// These calls refill lists that the selection event has just filled. Here they use the
			// default class name and the literal "uart" rather than the first and second serial
			// port class names.
			populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetDefaultClassName()), ComBx_BckEndPref);
			//populate the second serial port preference combo box
			ComBx_Pref2ndSP.Items.Clear();
			populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, "uart"), ComBx_Pref2ndSP);
		}
		
		/* Registers objects for use throughout program */
		private void CreateObjects()
		{
			// The configuration is read before its Cygwin and source paths are taken for the first
			// Compiler.
			configuration = new Config();
			configuration.ReadConfig();
			serverConfig = new ServerSettings();
			String strCwinCore = configuration.GetCygBin();   // sets location path of cygwin
			String strSourceCode = configuration.GetSrc();  // sets location of source code
			
			// Compiler output goes to Bx_compile. This first instance is replaced as soon as the
			// first profile selection fires ComBx_ID_SelectedIndexChanged.
			compiler = new Compiler(strCwinCore, strSourceCode, this.Bx_compile);
			statObj = new Status();
		}
		
        /******************************************************/
        //All the functions for the gui are below:
        /******************************************************/

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
		
        private void groupBox1_Enter(object sender, System.EventArgs e)
        {
        }

        private void WinX_Load(object sender, System.EventArgs e)
        {
           
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	// Both links are closed before Application.Exit, so none is left open. A link that is
        	// null or inactive is skipped.
        	if(xinu != null && xinu.isActive()){
        		xinu.closeConnections();
        	}
        	if(serialPort2 != null && serialPort2.isActive()){
        		serialPort2.closeConnections();
        	}
        	System.Windows.Forms.Application.Exit();
        }

        private void helpMessageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Tool Not Yet Implemented", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        private void powercycleBackendToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (xinu != null && xinu.isActive())
            {
                // The power menu items share one call shape: the GetReqMakeConnection code cast to
                // a byte, a second code from serverConfig, and two empty strings. Only the second
                // code differs: GetPC for Powercycle, GetPN for Power On, GetPF for Power Off.
                xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPC(), "", "");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You are not connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void powerOnBackendToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (xinu != null && xinu.isActive())
            {
                xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPN(), "", "");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You are not connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void powerOffBackendToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			if(xinu != null && xinu.isActive()){
				xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPF(), "", "");
			}
			else{
				System.Windows.Forms.MessageBox.Show("You are not connected to a backend.", "Error",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }
		
		private void quitAndPowerDownToolStripMenuItem_Click(object sender, System.EventArgs e){
			// Sends the GetPowerOff command, then blocks the UI thread for 3000 ms before closing
			// the connections. The form does not repaint or respond during that pause.
			xinu.command((byte)serverConfig.GetReqMakeConnection(),serverConfig.GetPowerOff(),"","");
			System.Threading.Thread.Sleep(3000);
			xinu.closeConnections();
		}

        private void sendBreakToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	if(xinu != null && xinu.isActive()){
				// The break is one control character sent through KeystrokeSend, the same path
				// that typed keys take.
				xinu.KeystrokeSend((char)0x08);
			}
			else{
				System.Windows.Forms.MessageBox.Show("You can't send a break unless you are connected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

        private void continueSessionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			// The visible tab decides which link resumes: index 2 resumes xinu and index 3 resumes
			// serialPort2. On any other tab, or when that tab's link is down, only the warning
			// appears.
			if(xinu != null && xinu.isActive() && tabControl1.SelectedIndex == 2){
				xinu.flushBuffer();
				xinu.setPause(false);
			}
			else
				if(serialPort2 != null && serialPort2.isActive() && tabControl1.SelectedIndex == 3){
					serialPort2.flushBuffer();
					serialPort2.setPause(false);
				}
				else{
					System.Windows.Forms.MessageBox.Show("You can't continue output unless you are connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				}
        }
        
        private void browseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	if(xinu != null && xinu.isActive()){
        		
				// The chosen folder is passed as the third argument of the GetDL command.
				// Cancelling the dialog sends nothing.
				System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
				if (result == System.Windows.Forms.DialogResult.OK)                  // Test DialogResult
        		{
					xinu.command((byte)serverConfig.GetReqMakeConnection(),serverConfig.GetDL(),folderBrowserDialog1.SelectedPath,"");
				}
				else{
					return;
				}
			}
			else{
				System.Windows.Forms.MessageBox.Show("You can't download a file unless you are connected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			
        }

		/*
		 * The below functions are associated with profile management and file I/0.
		 */
		
		
		
        private void newProfile_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // NewProf receives the shared configuration and this form. It is shown modeless, so
            // this handler returns at once.
            NewProf newProfile = new NewProf(configuration, this);
            newProfile.Show();
        }
        
        public void RepopulateProfiles(){
        	// Refilling selects entry 0 through populateCombBox, which fires
        	// ComBx_ID_SelectedIndexChanged for that profile. When newUser is set, the selection
        	// then moves to the last entry. For example, three IDs give Count 3, so index 2 is
        	// selected and the event fires again for it.
        	ComBx_ID.Items.Clear();
        	populateCombBox(configuration.GetUserIDs(), ComBx_ID);
        	
        	if(newUser == true){
        		ComBx_ID.SelectedIndex = (ComBx_ID.Items.Count - 1);
        	}
        	newUser = false;
        }
        
		/// <summary>
		/// Copies both path boxes into the profile, rebuilds the compiler from them and writes the
		/// configuration. Btn_UpdateProf_Click does the same steps except the write.
		/// </summary>
		private void saveProfileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	configuration.SetCygBin(this.Bx_CygwinBin.Text);
			configuration.SetSrc(this.Bx_Source.Text);
			compiler = new Compiler(configuration.GetCygBin(), configuration.GetSrc(), this.Bx_compile);
			configuration.WriteConfig();
        }
        
        private void loadProfileToolStripMenuItem_Click(object sender, System.EventArgs e){
        	//Lets the user choose an XML file to open.
        	//The file upon selection will be added to the exisiting file
        	//and reads in the new id(s)
        			
			openFileDialog1.Filter = "XML Config Files | *.xml";

			// Only an OK result replaces configuration, so cancelling keeps the current profiles.
			System.Windows.Forms.DialogResult result = openFileDialog1.ShowDialog();
			if(result == System.Windows.Forms.DialogResult.OK){
				
				// The new Config replaces the old one. RepopulateProfiles then selects its first
				// entry, and through ComBx_ID_SelectedIndexChanged that reloads the path boxes,
				// the compiler and both backend lists.
				configuration = new Config(openFileDialog1.FileName);
				RepopulateProfiles();
			}
        	
        }
        
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AboutBox1 aboutbox = new AboutBox1();
            aboutbox.Show();
        }
        
		private void getAvailableToolStripMenuItem_Click(object sender, System.EventArgs e)
        {	
			// Switching to tab 2 first fires tabControl1_SelectedIndexChanged, which puts focus on
			// Bx_Interact.
			tabControl1.SelectedIndex = 2;
			int ERROR = 0;
			
			if(xinu == null || !xinu.isActive()){
				xinu = new XinuCon(this.Bx_Interact);
        		// The backend name is left empty here, whereas the Specify and Preferred handlers
        		// pass a chosen name.
        		ERROR = xinu.connect(configuration.GetID(), "", serverConfig.GetDefaultClassName());
        		// Only NO_BE_FREE and CONN_NA are treated as failure. Any other return value
        		// leaves xinu set to the new object.
        		if(ERROR == XinuCon.NO_BE_FREE){
					Bx_Interact.AppendText("Failed to acquire backend, check connection and ensure backends are available.\r\n");
					xinu = null;
					return;
				}
				if(ERROR == XinuCon.CONN_NA){
        			Bx_Interact.AppendText("First serial port not available.\r\n");
        			xinu = null;
        			return;
        		}
			}
			else{
				System.Windows.Forms.MessageBox.Show("You are already connected, plese disconnect first.");
			}
        }
        

        private void specifyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			String specifiedBackend = "";
			
			String[] namesToDisplay = null;
			
			bool didConnect = false;
			int ERROR = 0;
     
			specifiedBackend = Microsoft.VisualBasic.Interaction.InputBox("Please enter backend name:", "Backend Input", "",350,350);
			if(!statObj.checkBackendName(specifiedBackend, configuration.GetID())){
				System.Windows.Forms.MessageBox.Show("FAIL: You haven't entered a valid backend name.");
				return;
			}
        	
			namesToDisplay = statObj.getBackendNames(configuration.GetID(), "uart");
			
			
			for(int i = 0; i < namesToDisplay.Length; i++){
				if(namesToDisplay[i].Equals(specifiedBackend)){
					
					if(serialPort2 == null){
						serialPort2 = new XinuCon(this.Bx_SPort2);
						ERROR = serialPort2.connect(configuration.GetID(), specifiedBackend, "uart");
						if(ERROR == XinuCon.CONN_NA){
        					Bx_SPort2.AppendText("Connection not available.\r\n");
        				}
						didConnect = true;
					}
					else{
        				System.Windows.Forms.MessageBox.Show("Already connected to second serial port. You must disconnect first.");
					}
				}
			}
			if(!didConnect){
				if(xinu == null || !xinu.isActive()){
					xinu = new XinuCon(this.Bx_Interact);
					xinu.connect(configuration.GetID(), specifiedBackend, serverConfig.GetDefaultClassName());
				}
				else{
					System.Windows.Forms.MessageBox.Show("Already connected to backend. Disconnect first.");
				}
			}
        }
		

        private void preferredToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	
			tabControl1.SelectedIndex = 2;
			// SelectedItem is null when the preferred list has no selection, and that null is
			// passed to connect as the backend name.
			String backendName = (String)ComBx_BckEndPref.SelectedItem;
			int ERROR = 0;
			
			if(xinu == null || !xinu.isActive()){
				xinu = new XinuCon(this.Bx_Interact);
				ERROR = xinu.connect(configuration.GetID(), backendName, serverConfig.GetDefaultClassName());
				if(ERROR == XinuCon.NO_BE_FREE){
					Bx_Interact.AppendText("Failed to acquire backend, check connection and ensure backends are available.\r\n");
					xinu = null;
					return;
				}
        		if(ERROR == XinuCon.CONN_NA){
        			Bx_Interact.AppendText("First serial port not available\r\n");
        			xinu = null;
        			return;
        		}
			}
			else{
				System.Windows.Forms.MessageBox.Show("You are already connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

        private void leaveOnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			if(xinu != null && xinu.isActive()){
				// The link is closed and dropped without any power command, so the backend's power
				// state is left as it was. Turn Off sends GetPF first.
				xinu.closeConnections();
				xinu = null;
				Bx_Interact.AppendText("Successfully disconnected.");
				Bx_Interact.AppendText("\r\n");
    			Bx_Interact.AppendText("\r\n");
			}
			else{
				System.Windows.Forms.MessageBox.Show("You are not connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

        private void turnOffToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			if(xinu != null && xinu.isActive()){
				// The power-off command goes out while the link is still open. Only then is the
				// link closed and the field cleared.
				xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPF(), "", "");
				xinu.closeConnections();
				xinu = null;
				Bx_Interact.AppendText("\r\n");
    			Bx_Interact.AppendText("Successfully disconnected.\r\n");
			}
			else{
				System.Windows.Forms.MessageBox.Show("You are not connected to a backend.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }
        
        /// <summary>
        /// Both Specify... items, under First Serial Port and Second Serial Port, are wired to this
        /// handler. The name the user enters decides which link opens, not the menu that was used.
        /// </summary>
        private void specifyToolStripMenuItem1_Click(object sender, System.EventArgs e){
			
			String specifiedBackend = "";
			
			String[] namesToDisplay = null;
			
			bool didConnect = false;
			int ERROR = 0;
     
			specifiedBackend = Microsoft.VisualBasic.Interaction.InputBox("Please enter backend name:", "Backend Input", "",350,350);
			// Microsoft.VisualBasic InputBox returns an empty string both on Cancel and on empty
			// input, so both cases end here without a message.
			if(specifiedBackend == ""){
				return;
			}
			if(!statObj.checkBackendName(specifiedBackend, configuration.GetID())){
				System.Windows.Forms.MessageBox.Show("FAIL: You haven't entered a valid backend name.");
				return;
			}
        	
			// The names listed for the second-port class decide the route. A match opens
			// serialPort2; any other name that passed checkBackendName opens xinu.
			namesToDisplay = statObj.getBackendNames(configuration.GetID(), serverConfig.GetSecondSPClassName());
			bool foundInBackgroundBackendNames = false;
			
			// Example: with names {"a","b"} and input "b", index 1 matches, the tab moves to 3 and
			// serialPort2 connects to "b". The break ends the loop after that attempt, whether it
			// succeeded or not. If serialPort2 is already active, the warning is shown and the
			// loop continues.
			for(int i = 0; i < namesToDisplay.Length; i++){
				
				if(namesToDisplay[i].Equals(specifiedBackend)){
					foundInBackgroundBackendNames = true;
					tabControl1.SelectedIndex = 3;
					if(serialPort2 == null || !serialPort2.isActive()){
						serialPort2 = new XinuCon(this.Bx_SPort2);
						ERROR = serialPort2.connect(configuration.GetID(), specifiedBackend, serverConfig.GetSecondSPClassName());
        				if(ERROR == XinuCon.CONN_NA){
        					serialPort2 = null;
        					Bx_SPort2.AppendText("Second serial port not available.\r\n");
        					break;
        				}
        				if(ERROR == XinuCon.NO_BE_FREE){
							serialPort2 = null;
							Bx_SPort2.AppendText("Either backend request was not free, or there are none free\r\n");
							break;
						}
						didConnect = true;
						break;
					}
					else{
        				System.Windows.Forms.MessageBox.Show("Already connected to second serial port. You must disconnect first.");
					}
				}
			}
			// foundInBackgroundBackendNames keeps a failed second-port attempt from falling back
			// to opening the first port.
			if(!foundInBackgroundBackendNames && !didConnect){
				tabControl1.SelectedIndex = 2;
				if(xinu == null || !xinu.isActive()){
					xinu = new XinuCon(this.Bx_Interact);
					ERROR = xinu.connect(configuration.GetID(), specifiedBackend, serverConfig.GetDefaultClassName());
					if(ERROR == XinuCon.CONN_NA){
						xinu = null;
						Bx_Interact.AppendText("First serial port not available.\r\n");
						return;
					}
					if(ERROR == XinuCon.NO_BE_FREE){
						xinu = null;
						Bx_Interact.AppendText("Either no backends free or requested backend is not free.\r\n");
						return;
					}
					didConnect = true;
				}
				else{
					System.Windows.Forms.MessageBox.Show("Already connected to backend. Disconnect first.");
				}
			}
		}

		
		private void preferredToolStripMenuItem1_Click(object sender, System.EventArgs e){
			
			// Selecting tab 3 first makes the second console visible and, through
			// tabControl1_SelectedIndexChanged, gives Bx_SPort2 the focus.
			tabControl1.SelectedIndex = 3;
		
			// As with the first-port Preferred item, SelectedItem is null when nothing is
			// selected.
			String backendName = (String)ComBx_Pref2ndSP.SelectedItem;
			
			int ERROR = 0;
			
			if(serialPort2 == null || !serialPort2.isActive()){
				
				serialPort2 = new XinuCon(this.Bx_SPort2);
				ERROR = serialPort2.connect(configuration.GetID(), backendName, serverConfig.GetSecondSPClassName());
            	if(ERROR == XinuCon.CONN_NA){
            		Bx_SPort2.AppendText("Second serial port not available.\r\n");
            		serialPort2 = null;
            	}
				if(ERROR == XinuCon.NO_BE_FREE){
					Bx_Interact.AppendText("Failed to acquire backend, check connection and ensure backends are available.\r\n");
					serialPort2 = null;
					return;
				}
			}
			else{
				System.Windows.Forms.MessageBox.Show("Already connected to a second serial port.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}

        private void disconnectToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
        	if(serialPort2 != null && serialPort2.isActive()){
        		serialPort2.closeConnections();
				serialPort2 = null;
				Bx_SPort2.AppendText("\r\n");
    			Bx_SPort2.AppendText("Successfully disconnected from second serial port.\r\n");
        	}
        	else{
        		System.Windows.Forms.MessageBox.Show("You are not connected to a second serial port.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        	}
        }
        
        /// <summary>
        /// Bx_compile is cleared before the run, so each run's output starts in an empty box. The
        /// clicked button is enabled again as soon as AsyncMakeClean returns. The checkbox state is
        /// passed on as the errors-and-warnings-only option.
        /// </summary>
        private void btn_MkClean_Click(object sender, System.EventArgs e)
        {
            btn_MkClean.Enabled = false;
            btn_Mk.Enabled = true;
            Bx_compile.Text = "";
            compiler.AsyncMakeClean(Chk_ErrAndWarn.Checked);
            btn_MkClean.Enabled = true;
        }

        /// <summary>
        /// Same sequence as Make Clean, but it calls AsyncMake.
        /// </summary>
        private void btn_Mk_Click(object sender, System.EventArgs e)
        {
            btn_Mk.Enabled = false;
            btn_MkClean.Enabled = true;
            Bx_compile.Text = "";
            compiler.AsyncMake(Chk_ErrAndWarn.Checked);
            btn_Mk.Enabled = true;
        }

        private void Btn_Status_Click(object sender, System.EventArgs e)
        {
			String[] statusArray1 = statObj.RequestStatus(lbl_ActiveName.Text, serverConfig.GetFirstSPClassName());
			String[] statusArray2 = statObj.RequestStatus(lbl_ActiveName.Text, serverConfig.GetSecondSPClassName());
						
			// The status text is the first-port entries joined with no separator, then one line
			// break, then the second-port entries.
			Bx_Status.Text = "";
			for(int i = 0; i < statusArray1.Length; i++){
				Bx_Status.Text += statusArray1[i];
			}
			Bx_Status.Text += "\r\n";
			for(int i = 0; i < statusArray2.Length; i++){
				Bx_Status.Text += statusArray2[i];
			}
			
			// Lists are rebuilt only when a status request returns more than one entry; with one
			// or none the current choices stay. The previous SelectedIndex is put back after the
			// refill, or the last entry when the list is now shorter. A previous -1 clears the
			// first-entry selection that populateCombBox just made.
			if(1 < statusArray1.Length){
				int tempIndex = ComBx_BckEndPref.SelectedIndex;
				ComBx_BckEndPref.Items.Clear();
				populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetFirstSPClassName()),ComBx_BckEndPref);
				ComBx_BckEndPref.SelectedIndex = Math.Min(tempIndex, ComBx_BckEndPref.Items.Count - 1);
			}
			if(1 < statusArray2.Length){
				int tempIndex = ComBx_Pref2ndSP.SelectedIndex;
				ComBx_Pref2ndSP.Items.Clear();
				populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetSecondSPClassName()), ComBx_Pref2ndSP);	
				ComBx_Pref2ndSP.SelectedIndex = Math.Min(tempIndex, ComBx_Pref2ndSP.Items.Count - 1);
			}
        }

        /// <summary>
        /// Also wired to Bx_Source.TextChanged and to this button's own TextChanged. Every change
        /// to the source path box, whether typed or set by code, copies both boxes into the profile
        /// and rebuilds the compiler, without writing the file.
        /// </summary>
        private void Btn_UpdateProf_Click(object sender, System.EventArgs e)
        {
			configuration.SetCygBin(this.Bx_CygwinBin.Text);
			configuration.SetSrc(this.Bx_Source.Text);
			compiler = new Compiler(configuration.GetCygBin(), configuration.GetSrc(), this.Bx_compile);
        }

        private void Btn_BrowseCygwinBin_Click(object sender, System.EventArgs e)
        {
			// Setting Bx_CygwinBin only changes the box. The profile and compiler pick up the new
			// path on Update Profile, Save, or the next Bx_Source change.
			System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)                  // Test DialogResult
            {
                strEnvPath = folderBrowserDialog1.SelectedPath;       
                Bx_CygwinBin.Text = strEnvPath;
            }
        }

        private void Btn_BrowseSrc_Click(object sender, System.EventArgs e)
        {
        	
			// Setting Bx_Source here fires its TextChanged, which runs Btn_UpdateProf_Click. The
			// chosen source folder therefore reaches the profile and compiler at once.
			System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)                  // Test DialogResult
            {
                strSourcePath = folderBrowserDialog1.SelectedPath;       
                Bx_Source.Text = strSourcePath;
            }
        }

 
        
        /******************************************************/

        //Data input tab

        /******************************************************/

		private void populateCombBox(String[] names, System.Windows.Forms.ComboBox cBox)
		{
			// Adds the names in order and selects the first, which raises the box's
			// SelectedIndexChanged. An empty array adds nothing and leaves the selection alone, so
			// a caller that cleared the box first ends up with no selection. A null array throws
			// at names.Length.
			if(names.Length > 0){
				foreach(String str in names){
					cBox.Items.Add(str);
				}
				cBox.SelectedIndex = 0;
			}			
		}

		private void ComBx_ID_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        	// ComBx_ID is a DropDownList, so SelectedItem is one of the ID strings that
        	// populateCombBox added.
        	String description = (String)ComBx_ID.SelectedItem;
        	
        	// lbl_ActiveName also serves as the active profile key: the status and backend-name
        	// queries throughout the form pass its text.
        	lbl_ActiveName.Text = description;
        	
        	//Profile Section
        	configuration.ReadConfig(description);
        	// The Cygwin box is set before the source box. Setting Bx_Source fires
        	// Btn_UpdateProf_Click, which also reads Bx_CygwinBin, so that handler sees both new
        	// paths together.
        	Bx_CygwinBin.Text = configuration.GetCygBin();
        	Bx_Source.Text = configuration.GetSrc();
        	
        	//Update the compiler with proper path to cygwin and source code
        	compiler = new Compiler(configuration.GetCygBin(), configuration.GetSrc(), this.Bx_compile);
        	
        	//Backend Preferences section
        	//First serial port
        	int tempIndex = ComBx_BckEndPref.SelectedIndex;
			// Example: a previous index of 3 and a new list of two names gives Math.Min(3, 1) = 1.
			// A previous -1 gives -1 and clears the selection that populateCombBox just made. An
			// empty new list gives Count - 1 = -1.
			ComBx_BckEndPref.Items.Clear();
        	populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetFirstSPClassName()),ComBx_BckEndPref);
			ComBx_BckEndPref.SelectedIndex = Math.Min(tempIndex, ComBx_BckEndPref.Items.Count - 1);
			
			//Second serial port
			tempIndex = ComBx_Pref2ndSP.SelectedIndex;
			ComBx_Pref2ndSP.Items.Clear();
        	populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetSecondSPClassName()), ComBx_Pref2ndSP);
			ComBx_Pref2ndSP.SelectedIndex = Math.Min(tempIndex, ComBx_Pref2ndSP.Items.Count - 1);
        }

        //This event handles input non-function-key character keystrokes
        //Directs input to the XinuCon if it exists
		//Intercepts observed line ending char and replaces with a '\n'
        private void Bx_Interact_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        	char kp = e.KeyChar;
        	if(xinu != null){
        		if(xinu.isActive()){
					// The equality means Ctrl alone. Ctrl+Shift+Space, the Continue Session
					// shortcut, does not match. Under Mono on X11 Ctrl+Space arrives as '\0'.
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && (kp.Equals(' ') || kp.Equals('\0'))){
						xinu.setPause(true);
					}
					// This check comes after the pause is set, so the Ctrl+Space keystroke itself
					// is dropped. Every later key is also dropped until Continue Session unpauses
					// the link.
					if(xinu.isPaused()){
						return;
					}
					if(kp == '\r'){
						kp = '\n';
					}
					// A backslash is sent twice: once here and once by the general send below. So
					// a typed "\" reaches the link as two backslashes.
					if(kp == '\\') {
	  					xinu.KeystrokeSend('\\');
					}
					//send input to output-capturing thread
					xinu.KeystrokeSend(kp);
				}
        	}

        }
        
        private void Bx_SPort2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        	char kp = e.KeyChar;
        	if(serialPort2 != null){
        		if(serialPort2.isActive()){
					// Same pause, line-ending and backslash rules as Bx_Interact_KeyPress, applied
					// to the second console.
					if(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && (kp.Equals(' ') || kp.Equals('\0'))){
						serialPort2.setPause(true);
					}
					// Once paused, keys to the second console are dropped until Continue Session
					// is used while tab 3 is showing.
					if(serialPort2.isPaused()){
						return;
					}
					if(kp == '\r'){
						kp = '\n';
					}
					// Backslashes are doubled here too, as on the first console.
					if(kp == '\\') {
	  					serialPort2.KeystrokeSend('\\');
					}
					//send input to output-capturing thread
					serialPort2.KeystrokeSend(kp);
				}
        	}
        }

        private void Bx_compile_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void Chk_ErrAndWarn_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void standardLocationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			if(xinu != null && xinu.isActive()){
				// This is the same GetDL command as Browse..., but it passes the profile's source
				// path as the folder.
				xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetDL(), configuration.GetSrc(),"");
			}
			else{
				System.Windows.Forms.MessageBox.Show("You cannot download a file unless you are connected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

        private void tabControl1_Enter(object sender, System.EventArgs e)
        {
			String[] statusArray = statObj.RequestStatus(lbl_ActiveName.Text, serverConfig.GetFirstSPClassName());
			
			Bx_Status.Text = "";
			for(int i = 0; i < statusArray.Length; i++){
				Bx_Status.Text += statusArray[i];
			}
			if(1 < statusArray.Length){
				int tempIndex = ComBx_BckEndPref.SelectedIndex;
				ComBx_BckEndPref.Items.Clear();
				populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetSecondSPClassName()),ComBx_BckEndPref);
				ComBx_BckEndPref.SelectedIndex = tempIndex;
			}
		}
		
		/// <summary>
		/// Runs every time code sets tabControl1.SelectedIndex as well as when the user switches
		/// tabs. Indices follow the
		/// Controls.Add order: 0 Compile Code, 1 Xinu-Status, 2 Xinu Interaction, 3 Serial Port 2,
		/// 4 Config.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			// On the status tab, both class lists are fetched and shown as in Btn_Status_Click.
			// Only the first-port preference list is refilled, and only when its query returns
			// more than one entry.
			if(tabControl1.SelectedIndex == 1){
				String[] statusArray1 = statObj.RequestStatus(lbl_ActiveName.Text, serverConfig.GetDefaultClassName());
				String[] statusArray2 = statObj.RequestStatus(lbl_ActiveName.Text, "uart");

				Bx_Status.Text = "";
				for(int i = 0; i < statusArray1.Length; i++){
					Bx_Status.Text += statusArray1[i];
				}
				Bx_Status.Text += "\r\n";
				for(int i = 0; i < statusArray2.Length; i++){
					Bx_Status.Text += statusArray2[i];
				}
				if(1 < statusArray1.Length){
					int tempIndex = ComBx_BckEndPref.SelectedIndex;
					ComBx_BckEndPref.Items.Clear();
					populateCombBox(statObj.getBackendNames(lbl_ActiveName.Text, serverConfig.GetDefaultClassName()),ComBx_BckEndPref);
					ComBx_BckEndPref.SelectedIndex = Math.Min(tempIndex, ComBx_BckEndPref.Items.Count - 1);
				}
			}
			if(tabControl1.SelectedIndex == 2){
				// Focusing the console box sends typed keys to its KeyPress handler without a
				// click.
				Bx_Interact.Focus();
			}
			if(tabControl1.SelectedIndex == 3){
				Bx_SPort2.Focus();
			}
		}
		
		private void mipsConsoleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			// Sequence: connect with an empty backend name if no link is active, wait 100 ms, then
			// send GetDL with the source path. If that succeeds, xinu.mipsConsole is set and the
			// Powercycle command (GetPC) is sent. If it fails, Power Off is sent and the link is
			// closed and dropped. The return value of connect is not checked; the GetDL result
			// decides.
			tabControl1.SelectedIndex = 2;
			if(xinu == null || !xinu.isActive()){
				xinu = new XinuCon(this.Bx_Interact);
        		xinu.connect(configuration.GetID(), "", serverConfig.GetDefaultClassName());
				System.Threading.Thread.Sleep(100);
			}
			if(xinu != null){
				
				bool goodCommand = xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetDL(), configuration.GetSrc(),"");
				if(goodCommand){
					xinu.mipsConsole = true;
					xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPC(), "", "");
				}
				else{
					xinu.command((byte)serverConfig.GetReqMakeConnection(), serverConfig.GetPF(), "", "");
					xinu.closeConnections();
					xinu = null;
					Bx_Interact.AppendText("\r\nFailed to connect.\r\n");
				}
			}
        }
		
		private void Bx_SPort2_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void clearHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Bx_Interact.Text = "";
		}

		private void clearHistoryToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			Bx_SPort2.Text = "";
		}
        
        private void secondSerialPortToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        	if(xinu != null && xinu.isActive()){
				// This handler is attached to Click on every top-level menu: File, Xinu-Commands,
				// both serial port menus and Help. Clicking any of them refreshes this item's text
				// with the backend that getMatchingBackend pairs with the current first-port
				// backend.
				connectToToolStripMenuItem.Text = "Connect to " + statObj.getMatchingBackend(xinu.getBackend(), true);
			}
			else{
				connectToToolStripMenuItem.Text = "Connect to...";
			}
        }
        
		private void connectToToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			tabControl1.SelectedIndex = 3;
		
        	if(xinu == null || !xinu.isActive()){
        		System.Windows.Forms.MessageBox.Show("Not connected to first serial port.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        		return;
			}
			
			// The second backend is derived from the first through getMatchingBackend, so this
			// item first requires an active first-port link.
			String firstBackend = xinu.getBackend();
			
			String secondBackend = statObj.getMatchingBackend(firstBackend, true);
			
			int ERROR = 0;
			
			if(serialPort2 == null || !serialPort2.isActive()){
				serialPort2 = new XinuCon(this.Bx_SPort2);
				ERROR = serialPort2.connect(configuration.GetID(), secondBackend, serverConfig.GetSecondSPClassName());
            	if(ERROR == XinuCon.CONN_NA){
            		Bx_SPort2.AppendText("Second serial port not available.\r\n");
            		serialPort2 = null;
            	}
            	if(ERROR == XinuCon.NO_BE_FREE){
					Bx_Interact.AppendText("Failed to acquire backend, check connection and ensure backends are available.\r\n");
					serialPort2 = null;
					return;
				}
			}
			else{
				System.Windows.Forms.MessageBox.Show("Already connected to a second serial port.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

		private void Bx_Interact_TextChanged(object sender, System.EventArgs e)
		{
			
		}
        private void commandDescriptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CommandDescriptions asciiBox = new CommandDescriptions();
            asciiBox.Show();
        }

        /******************************************************/
        //Form layout
        /******************************************************/

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose (disposing true). The base
        /// Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events. Tabs are added in the order
        /// Compile Code, Xinu-Status, Xinu Interaction, Serial Port 2, Config, and the handlers'
        /// SelectedIndex numbers depend on that order. Shortcuts use Ctrl+Shift for Xinu-Commands
        /// and the first port, and Ctrl+Alt for the second port. Both console boxes are read-only,
        /// so typed keys are not inserted locally and only reach the KeyPress handlers.
        /// SuspendLayout and ResumeLayout batch the layout work.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gui));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProfile_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xinuCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continueSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powercycleBackendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerOnBackendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerOffBackendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSerialPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.getAvailableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mipsConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSerialPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.specifyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.preferredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearHistoryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandDescriptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Bx_compile = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Mk = new System.Windows.Forms.Button();
            this.btn_MkClean = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Chk_ErrAndWarn = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Btn_Status = new System.Windows.Forms.Button();
            this.Bx_Status = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Bx_Interact = new System.Windows.Forms.RichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Bx_SPort2 = new System.Windows.Forms.RichTextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.Btn_UpdateProf = new System.Windows.Forms.Button();
            this.lbl_ActiveName = new System.Windows.Forms.Label();
            this.lbl_ActiveProfile = new System.Windows.Forms.Label();
            this.Lbl_Profile = new System.Windows.Forms.Label();
            this.ComBx_ID = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Lbl_Pref2ndSP = new System.Windows.Forms.Label();
            this.ComBx_Pref2ndSP = new System.Windows.Forms.ComboBox();
            this.Btn_BrowseCygwinBin = new System.Windows.Forms.Button();
            this.Btn_BrowseSrc = new System.Windows.Forms.Button();
            this.Lbl_CygwinBin = new System.Windows.Forms.Label();
            this.Lbl_PrefBE = new System.Windows.Forms.Label();
            this.Bx_CygwinBin = new System.Windows.Forms.TextBox();
            this.ComBx_BckEndPref = new System.Windows.Forms.ComboBox();
            this.Lbl_Source = new System.Windows.Forms.Label();
            this.Bx_Source = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.xinuCommandsToolStripMenuItem,
                this.firstSerialPortToolStripMenuItem,
                this.secondSerialPortToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(660, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newProfile_ToolStripMenuItem,
                this.saveProfileToolStripMenuItem,
                this.loadProfileToolStripMenuItem,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.secondSerialPortToolStripMenuItem_Click);
            // newProfile_ToolStripMenuItem
            this.newProfile_ToolStripMenuItem.Name = "newProfile_ToolStripMenuItem";
            this.newProfile_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.newProfile_ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.newProfile_ToolStripMenuItem.Text = "New Profile";
            this.newProfile_ToolStripMenuItem.Click += new System.EventHandler(this.newProfile_ToolStripMenuItem_Click);
            // saveProfileToolStripMenuItem
            this.saveProfileToolStripMenuItem.Name = "saveProfileToolStripMenuItem";
            this.saveProfileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveProfileToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.saveProfileToolStripMenuItem.Text = "Save Active Profile";
            this.saveProfileToolStripMenuItem.Click += new System.EventHandler(this.saveProfileToolStripMenuItem_Click);
            // loadProfileToolStripMenuItem
            this.loadProfileToolStripMenuItem.Name = "loadProfileToolStripMenuItem";
            this.loadProfileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.loadProfileToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.loadProfileToolStripMenuItem.Text = "Load XML File";
            this.loadProfileToolStripMenuItem.Click += new System.EventHandler(this.loadProfileToolStripMenuItem_Click);
            // exitToolStripMenuItem
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // xinuCommandsToolStripMenuItem
            this.xinuCommandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sendBreakToolStripMenuItem,
                this.continueSessionToolStripMenuItem,
                this.downloadImageToolStripMenuItem,
                this.powercycleBackendToolStripMenuItem,
                this.powerOnBackendToolStripMenuItem,
                this.powerOffBackendToolStripMenuItem});
            this.xinuCommandsToolStripMenuItem.Name = "xinuCommandsToolStripMenuItem";
            this.xinuCommandsToolStripMenuItem.Size = new System.Drawing.Size(110, 20);
            this.xinuCommandsToolStripMenuItem.Text = "Xinu-Commands";
            this.xinuCommandsToolStripMenuItem.Click += new System.EventHandler(this.secondSerialPortToolStripMenuItem_Click);
            // sendBreakToolStripMenuItem
            this.sendBreakToolStripMenuItem.Name = "sendBreakToolStripMenuItem";
            this.sendBreakToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.B;
            this.sendBreakToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.sendBreakToolStripMenuItem.Text = "Send Break";
            this.sendBreakToolStripMenuItem.Click += new System.EventHandler(this.sendBreakToolStripMenuItem_Click);
            // continueSessionToolStripMenuItem
            this.continueSessionToolStripMenuItem.Name = "continueSessionToolStripMenuItem";
            this.continueSessionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space;
            this.continueSessionToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.continueSessionToolStripMenuItem.Text = "Continue Session";
            this.continueSessionToolStripMenuItem.Click += new System.EventHandler(this.continueSessionToolStripMenuItem_Click);
            // downloadImageToolStripMenuItem
            this.downloadImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.standardLocationToolStripMenuItem,
                this.browseToolStripMenuItem});
            this.downloadImageToolStripMenuItem.Name = "downloadImageToolStripMenuItem";
            this.downloadImageToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.downloadImageToolStripMenuItem.Text = "Download Image";
            // standardLocationToolStripMenuItem
            this.standardLocationToolStripMenuItem.Name = "standardLocationToolStripMenuItem";
            this.standardLocationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D;
            this.standardLocationToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.standardLocationToolStripMenuItem.Text = "Standard Location";
            this.standardLocationToolStripMenuItem.Click += new System.EventHandler(this.standardLocationToolStripMenuItem_Click);
            // browseToolStripMenuItem
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.browseToolStripMenuItem.Text = "Browse...";
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // powercycleBackendToolStripMenuItem
            this.powercycleBackendToolStripMenuItem.Name = "powercycleBackendToolStripMenuItem";
            this.powercycleBackendToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P;
            this.powercycleBackendToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.powercycleBackendToolStripMenuItem.Text = "Powercycle Backend";
            this.powercycleBackendToolStripMenuItem.Click += new System.EventHandler(this.powercycleBackendToolStripMenuItem_Click);
            // powerOnBackendToolStripMenuItem
            this.powerOnBackendToolStripMenuItem.Name = "powerOnBackendToolStripMenuItem";
            this.powerOnBackendToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.O;
            this.powerOnBackendToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.powerOnBackendToolStripMenuItem.Text = "Power On Backend";
            this.powerOnBackendToolStripMenuItem.Click += new System.EventHandler(this.powerOnBackendToolStripMenuItem_Click);
            // powerOffBackendToolStripMenuItem
            this.powerOffBackendToolStripMenuItem.Name = "powerOffBackendToolStripMenuItem";
            this.powerOffBackendToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F;
            this.powerOffBackendToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.powerOffBackendToolStripMenuItem.Text = "Power Off Backend";
            this.powerOffBackendToolStripMenuItem.Click += new System.EventHandler(this.powerOffBackendToolStripMenuItem_Click);
            // firstSerialPortToolStripMenuItem
            this.firstSerialPortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.connectToolStripMenuItem1,
                this.disconnectToolStripMenuItem1,
                this.mipsConsoleToolStripMenuItem,
                this.clearHistoryToolStripMenuItem});
            this.firstSerialPortToolStripMenuItem.Name = "firstSerialPortToolStripMenuItem";
            this.firstSerialPortToolStripMenuItem.Size = new System.Drawing.Size(97, 20);
            this.firstSerialPortToolStripMenuItem.Text = "First Serial Port";
            this.firstSerialPortToolStripMenuItem.Click += new System.EventHandler(this.secondSerialPortToolStripMenuItem_Click);
            // connectToolStripMenuItem1
            this.connectToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.getAvailableToolStripMenuItem,
                this.specifyToolStripMenuItem,
                this.preferredToolStripMenuItem});
            this.connectToolStripMenuItem1.Name = "connectToolStripMenuItem1";
            this.connectToolStripMenuItem1.Size = new System.Drawing.Size(225, 22);
            this.connectToolStripMenuItem1.Text = "Connect";
            // getAvailableToolStripMenuItem
            this.getAvailableToolStripMenuItem.Name = "getAvailableToolStripMenuItem";
            this.getAvailableToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.C;
            this.getAvailableToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.getAvailableToolStripMenuItem.Text = "Get Available";
            this.getAvailableToolStripMenuItem.Click += new System.EventHandler(this.getAvailableToolStripMenuItem_Click);
            // specifyToolStripMenuItem
            this.specifyToolStripMenuItem.Name = "specifyToolStripMenuItem";
            this.specifyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T;
            this.specifyToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.specifyToolStripMenuItem.Text = "Specify...";
            this.specifyToolStripMenuItem.Click += new System.EventHandler(this.specifyToolStripMenuItem1_Click);
            // preferredToolStripMenuItem
            this.preferredToolStripMenuItem.Name = "preferredToolStripMenuItem";
            this.preferredToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E;
            this.preferredToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.preferredToolStripMenuItem.Text = "Preferred";
            this.preferredToolStripMenuItem.Click += new System.EventHandler(this.preferredToolStripMenuItem_Click);
            // disconnectToolStripMenuItem1
            this.disconnectToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.leaveOnToolStripMenuItem,
                this.turnOffToolStripMenuItem});
            this.disconnectToolStripMenuItem1.Name = "disconnectToolStripMenuItem1";
            this.disconnectToolStripMenuItem1.Size = new System.Drawing.Size(225, 22);
            this.disconnectToolStripMenuItem1.Text = "Disconnect";
            // leaveOnToolStripMenuItem
            this.leaveOnToolStripMenuItem.Name = "leaveOnToolStripMenuItem";
            this.leaveOnToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.leaveOnToolStripMenuItem.Text = "Leave On";
            this.leaveOnToolStripMenuItem.Click += new System.EventHandler(this.leaveOnToolStripMenuItem_Click);
            // turnOffToolStripMenuItem
            this.turnOffToolStripMenuItem.Name = "turnOffToolStripMenuItem";
            this.turnOffToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.X;
            this.turnOffToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.turnOffToolStripMenuItem.Text = "Turn Off";
            this.turnOffToolStripMenuItem.Click += new System.EventHandler(this.turnOffToolStripMenuItem_Click);
            // mipsConsoleToolStripMenuItem
            this.mipsConsoleToolStripMenuItem.Name = "mipsConsoleToolStripMenuItem";
            this.mipsConsoleToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.M;
            this.mipsConsoleToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.mipsConsoleToolStripMenuItem.Text = "Mips-Console";
            this.mipsConsoleToolStripMenuItem.Click += new System.EventHandler(this.mipsConsoleToolStripMenuItem_Click);
            // clearHistoryToolStripMenuItem
            this.clearHistoryToolStripMenuItem.Name = "clearHistoryToolStripMenuItem";
            this.clearHistoryToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R;
            this.clearHistoryToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.clearHistoryToolStripMenuItem.Text = "Reset History";
            this.clearHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearHistoryToolStripMenuItem_Click);
            // secondSerialPortToolStripMenuItem
            this.secondSerialPortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.connectToolStripMenuItem2,
                this.disconnectToolStripMenuItem2,
                this.clearHistoryToolStripMenuItem1});
            this.secondSerialPortToolStripMenuItem.Name = "secondSerialPortToolStripMenuItem";
            this.secondSerialPortToolStripMenuItem.Size = new System.Drawing.Size(114, 20);
            this.secondSerialPortToolStripMenuItem.Text = "Second Serial Port";
            this.secondSerialPortToolStripMenuItem.Click += new System.EventHandler(this.secondSerialPortToolStripMenuItem_Click);
            // connectToolStripMenuItem2
            this.connectToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.specifyToolStripMenuItem1,
                this.preferredToolStripMenuItem1,
                this.connectToToolStripMenuItem});
            this.connectToolStripMenuItem2.Name = "connectToolStripMenuItem2";
            this.connectToolStripMenuItem2.Size = new System.Drawing.Size(207, 22);
            this.connectToolStripMenuItem2.Text = "Connect";
            // specifyToolStripMenuItem1
            this.specifyToolStripMenuItem1.Name = "specifyToolStripMenuItem1";
            this.specifyToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
            this.specifyToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.specifyToolStripMenuItem1.Text = "Specify...";
            this.specifyToolStripMenuItem1.Click += new System.EventHandler(this.specifyToolStripMenuItem1_Click);
            // preferredToolStripMenuItem1
            this.preferredToolStripMenuItem1.Name = "preferredToolStripMenuItem1";
            this.preferredToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E;
            this.preferredToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.preferredToolStripMenuItem1.Text = "Preferred";
            this.preferredToolStripMenuItem1.Click += new System.EventHandler(this.preferredToolStripMenuItem1_Click);
            // connectToToolStripMenuItem
            this.connectToToolStripMenuItem.Name = "connectToToolStripMenuItem";
            this.connectToToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C;
            this.connectToToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.connectToToolStripMenuItem.Text = "Connect to...";
            this.connectToToolStripMenuItem.Click += new System.EventHandler(this.connectToToolStripMenuItem_Click);
            // disconnectToolStripMenuItem2
            this.disconnectToolStripMenuItem2.Name = "disconnectToolStripMenuItem2";
            this.disconnectToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X;
            this.disconnectToolStripMenuItem2.Size = new System.Drawing.Size(207, 22);
            this.disconnectToolStripMenuItem2.Text = "Disconnect";
            this.disconnectToolStripMenuItem2.Click += new System.EventHandler(this.disconnectToolStripMenuItem2_Click);
            // clearHistoryToolStripMenuItem1
            this.clearHistoryToolStripMenuItem1.Name = "clearHistoryToolStripMenuItem1";
            this.clearHistoryToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R;
            this.clearHistoryToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.clearHistoryToolStripMenuItem1.Text = "Reset History";
            this.clearHistoryToolStripMenuItem1.Click += new System.EventHandler(this.clearHistoryToolStripMenuItem1_Click);
            // helpToolStripMenuItem
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.commandDescriptionsToolStripMenuItem,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.secondSerialPortToolStripMenuItem_Click);
            // commandDescriptionsToolStripMenuItem
            this.commandDescriptionsToolStripMenuItem.Name = "commandDescriptionsToolStripMenuItem";
            this.commandDescriptionsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.commandDescriptionsToolStripMenuItem.Text = "Command Descriptions";
            this.commandDescriptionsToolStripMenuItem.Click += new System.EventHandler(this.commandDescriptionsToolStripMenuItem_Click);
            // aboutToolStripMenuItem
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // tabControl1
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(660, 522);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Tag = "";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // tabPage1
            this.tabPage1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tabPage1.Controls.Add(this.Bx_compile);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(652, 496);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Compile Code";
            // Bx_compile
            this.Bx_compile.AcceptsReturn = true;
            this.Bx_compile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Bx_compile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Bx_compile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Bx_compile.Location = new System.Drawing.Point(4, 111);
            this.Bx_compile.Multiline = true;
            this.Bx_compile.Name = "Bx_compile";
            this.Bx_compile.ReadOnly = true;
            this.Bx_compile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Bx_compile.Size = new System.Drawing.Size(647, 382);
            this.Bx_compile.TabIndex = 1;
            this.Bx_compile.TextChanged += new System.EventHandler(this.Bx_compile_TextChanged);
            // groupBox1
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.groupBox1.Controls.Add(this.btn_Mk);
            this.groupBox1.Controls.Add(this.btn_MkClean);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(623, 102);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Compile Operations";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // btn_Mk
            this.btn_Mk.Location = new System.Drawing.Point(258, 42);
            this.btn_Mk.Name = "btn_Mk";
            this.btn_Mk.Size = new System.Drawing.Size(65, 23);
            this.btn_Mk.TabIndex = 1;
            this.btn_Mk.Text = "Make";
            this.btn_Mk.UseVisualStyleBackColor = true;
            this.btn_Mk.Click += new System.EventHandler(this.btn_Mk_Click);
            // btn_MkClean
            this.btn_MkClean.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_MkClean.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_MkClean.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MkClean.Location = new System.Drawing.Point(84, 42);
            this.btn_MkClean.Name = "btn_MkClean";
            this.btn_MkClean.Size = new System.Drawing.Size(75, 23);
            this.btn_MkClean.TabIndex = 0;
            this.btn_MkClean.Text = "Make Clean";
            this.btn_MkClean.UseVisualStyleBackColor = true;
            this.btn_MkClean.Click += new System.EventHandler(this.btn_MkClean_Click);
            // groupBox3
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.Chk_ErrAndWarn);
            this.groupBox3.Location = new System.Drawing.Point(379, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 83);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display Options";
            // Chk_ErrAndWarn
            this.Chk_ErrAndWarn.AutoSize = true;
            this.Chk_ErrAndWarn.Location = new System.Drawing.Point(42, 42);
            this.Chk_ErrAndWarn.Name = "Chk_ErrAndWarn";
            this.Chk_ErrAndWarn.Size = new System.Drawing.Size(146, 17);
            this.Chk_ErrAndWarn.TabIndex = 2;
            this.Chk_ErrAndWarn.Text = "Only Errors and Warnings";
            this.Chk_ErrAndWarn.UseVisualStyleBackColor = true;
            this.Chk_ErrAndWarn.CheckedChanged += new System.EventHandler(this.Chk_ErrAndWarn_CheckedChanged);
            // tabPage4
            this.tabPage4.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tabPage4.Controls.Add(this.Btn_Status);
            this.tabPage4.Controls.Add(this.Bx_Status);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(652, 496);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Xinu-Status";
            // Btn_Status
            this.Btn_Status.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Status.Location = new System.Drawing.Point(531, 457);
            this.Btn_Status.Name = "Btn_Status";
            this.Btn_Status.Size = new System.Drawing.Size(93, 23);
            this.Btn_Status.TabIndex = 1;
            this.Btn_Status.Text = "Update Status";
            this.Btn_Status.UseVisualStyleBackColor = true;
            this.Btn_Status.Click += new System.EventHandler(this.Btn_Status_Click);
            // Bx_Status
            this.Bx_Status.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Bx_Status.BackColor = System.Drawing.SystemColors.Window;
            this.Bx_Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Bx_Status.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bx_Status.Location = new System.Drawing.Point(16, 18);
            this.Bx_Status.Multiline = true;
            this.Bx_Status.Name = "Bx_Status";
            this.Bx_Status.ReadOnly = true;
            this.Bx_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Bx_Status.Size = new System.Drawing.Size(608, 433);
            this.Bx_Status.TabIndex = 0;
            // tabPage2
            this.tabPage2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tabPage2.Controls.Add(this.Bx_Interact);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(652, 496);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Xinu Interaction";
            // Bx_Interact
            this.Bx_Interact.AcceptsTab = true;
            this.Bx_Interact.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Bx_Interact.BackColor = System.Drawing.SystemColors.Window;
            this.Bx_Interact.DetectUrls = false;
            this.Bx_Interact.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bx_Interact.Location = new System.Drawing.Point(-1, 3);
            this.Bx_Interact.Name = "Bx_Interact";
            this.Bx_Interact.ReadOnly = true;
            this.Bx_Interact.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.Bx_Interact.Size = new System.Drawing.Size(653, 490);
            this.Bx_Interact.TabIndex = 0;
            this.Bx_Interact.Text = "";
            this.Bx_Interact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Bx_Interact_KeyPress);
            this.Bx_Interact.TextChanged += new System.EventHandler(this.Bx_Interact_TextChanged);
            // tabPage3
            this.tabPage3.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tabPage3.Controls.Add(this.Bx_SPort2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(652, 496);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Serial Port 2";
            // Bx_SPort2
            this.Bx_SPort2.AcceptsTab = true;
            this.Bx_SPort2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Bx_SPort2.BackColor = System.Drawing.SystemColors.Window;
            this.Bx_SPort2.DetectUrls = false;
            this.Bx_SPort2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bx_SPort2.Location = new System.Drawing.Point(0, 3);
            this.Bx_SPort2.Name = "Bx_SPort2";
            this.Bx_SPort2.ReadOnly = true;
            this.Bx_SPort2.Size = new System.Drawing.Size(652, 490);
            this.Bx_SPort2.TabIndex = 2;
            this.Bx_SPort2.Text = "";
            this.Bx_SPort2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Bx_SPort2_KeyPress);
            this.Bx_SPort2.TextChanged += new System.EventHandler(this.Bx_SPort2_TextChanged);
            // tabPage5
            this.tabPage5.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tabPage5.Controls.Add(this.Btn_UpdateProf);
            this.tabPage5.Controls.Add(this.lbl_ActiveName);
            this.tabPage5.Controls.Add(this.lbl_ActiveProfile);
            this.tabPage5.Controls.Add(this.Lbl_Profile);
            this.tabPage5.Controls.Add(this.ComBx_ID);
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(652, 496);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Config";
            // Btn_UpdateProf
            this.Btn_UpdateProf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_UpdateProf.Location = new System.Drawing.Point(247, 337);
            this.Btn_UpdateProf.Name = "Btn_UpdateProf";
            this.Btn_UpdateProf.Size = new System.Drawing.Size(89, 23);
            this.Btn_UpdateProf.TabIndex = 15;
            this.Btn_UpdateProf.Text = "Update Profile";
            this.Btn_UpdateProf.UseVisualStyleBackColor = true;
            this.Btn_UpdateProf.TextChanged += new System.EventHandler(this.Btn_UpdateProf_Click);
            this.Btn_UpdateProf.Click += new System.EventHandler(this.Btn_UpdateProf_Click);
            // lbl_ActiveName
            this.lbl_ActiveName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ActiveName.AutoSize = true;
            this.lbl_ActiveName.Location = new System.Drawing.Point(148, 23);
            this.lbl_ActiveName.Name = "lbl_ActiveName";
            this.lbl_ActiveName.Size = new System.Drawing.Size(0, 13);
            this.lbl_ActiveName.TabIndex = 13;
            // lbl_ActiveProfile
            this.lbl_ActiveProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ActiveProfile.AutoSize = true;
            this.lbl_ActiveProfile.Location = new System.Drawing.Point(32, 23);
            this.lbl_ActiveProfile.Name = "lbl_ActiveProfile";
            this.lbl_ActiveProfile.Size = new System.Drawing.Size(116, 13);
            this.lbl_ActiveProfile.TabIndex = 12;
            this.lbl_ActiveProfile.Text = "Currently Active Profile:";
            // Lbl_Profile
            this.Lbl_Profile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Profile.AutoSize = true;
            this.Lbl_Profile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Profile.Location = new System.Drawing.Point(195, 64);
            this.Lbl_Profile.Name = "Lbl_Profile";
            this.Lbl_Profile.Size = new System.Drawing.Size(46, 16);
            this.Lbl_Profile.TabIndex = 6;
            this.Lbl_Profile.Text = "Profile";
            // ComBx_ID
            this.ComBx_ID.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComBx_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBx_ID.FormattingEnabled = true;
            this.ComBx_ID.Location = new System.Drawing.Point(247, 59);
            this.ComBx_ID.Name = "ComBx_ID";
            this.ComBx_ID.Size = new System.Drawing.Size(140, 21);
            this.ComBx_ID.TabIndex = 0;
            this.ComBx_ID.SelectedIndexChanged += new System.EventHandler(this.ComBx_ID_SelectedIndexChanged);
            // groupBox2
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.Lbl_Pref2ndSP);
            this.groupBox2.Controls.Add(this.ComBx_Pref2ndSP);
            this.groupBox2.Controls.Add(this.Btn_BrowseCygwinBin);
            this.groupBox2.Controls.Add(this.Btn_BrowseSrc);
            this.groupBox2.Controls.Add(this.Lbl_CygwinBin);
            this.groupBox2.Controls.Add(this.Lbl_PrefBE);
            this.groupBox2.Controls.Add(this.Bx_CygwinBin);
            this.groupBox2.Controls.Add(this.ComBx_BckEndPref);
            this.groupBox2.Controls.Add(this.Lbl_Source);
            this.groupBox2.Controls.Add(this.Bx_Source);
            this.groupBox2.Location = new System.Drawing.Point(35, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(586, 385);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // Lbl_Pref2ndSP
            this.Lbl_Pref2ndSP.AutoSize = true;
            this.Lbl_Pref2ndSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Pref2ndSP.Location = new System.Drawing.Point(27, 256);
            this.Lbl_Pref2ndSP.Name = "Lbl_Pref2ndSP";
            this.Lbl_Pref2ndSP.Size = new System.Drawing.Size(179, 16);
            this.Lbl_Pref2ndSP.TabIndex = 19;
            this.Lbl_Pref2ndSP.Text = "Preferred Second Serial Port";
            // ComBx_Pref2ndSP
            this.ComBx_Pref2ndSP.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComBx_Pref2ndSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBx_Pref2ndSP.FormattingEnabled = true;
            this.ComBx_Pref2ndSP.Location = new System.Drawing.Point(212, 251);
            this.ComBx_Pref2ndSP.Name = "ComBx_Pref2ndSP";
            this.ComBx_Pref2ndSP.Size = new System.Drawing.Size(193, 21);
            this.ComBx_Pref2ndSP.TabIndex = 18;
            // Btn_BrowseCygwinBin
            this.Btn_BrowseCygwinBin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_BrowseCygwinBin.Location = new System.Drawing.Point(485, 93);
            this.Btn_BrowseCygwinBin.Name = "Btn_BrowseCygwinBin";
            this.Btn_BrowseCygwinBin.Size = new System.Drawing.Size(75, 23);
            this.Btn_BrowseCygwinBin.TabIndex = 16;
            this.Btn_BrowseCygwinBin.Text = "Browse";
            this.Btn_BrowseCygwinBin.UseVisualStyleBackColor = true;
            this.Btn_BrowseCygwinBin.Click += new System.EventHandler(this.Btn_BrowseCygwinBin_Click);
            // Btn_BrowseSrc
            this.Btn_BrowseSrc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_BrowseSrc.Location = new System.Drawing.Point(485, 140);
            this.Btn_BrowseSrc.Name = "Btn_BrowseSrc";
            this.Btn_BrowseSrc.Size = new System.Drawing.Size(75, 23);
            this.Btn_BrowseSrc.TabIndex = 17;
            this.Btn_BrowseSrc.Text = "Browse";
            this.Btn_BrowseSrc.UseVisualStyleBackColor = true;
            this.Btn_BrowseSrc.Click += new System.EventHandler(this.Btn_BrowseSrc_Click);
            // Lbl_CygwinBin
            this.Lbl_CygwinBin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_CygwinBin.AutoSize = true;
            this.Lbl_CygwinBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_CygwinBin.Location = new System.Drawing.Point(79, 100);
            this.Lbl_CygwinBin.Name = "Lbl_CygwinBin";
            this.Lbl_CygwinBin.Size = new System.Drawing.Size(127, 16);
            this.Lbl_CygwinBin.TabIndex = 7;
            this.Lbl_CygwinBin.Text = "Cygwin Bin Location";
            // Lbl_PrefBE
            this.Lbl_PrefBE.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_PrefBE.AutoSize = true;
            this.Lbl_PrefBE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_PrefBE.Location = new System.Drawing.Point(49, 204);
            this.Lbl_PrefBE.Name = "Lbl_PrefBE";
            this.Lbl_PrefBE.Size = new System.Drawing.Size(157, 16);
            this.Lbl_PrefBE.TabIndex = 11;
            this.Lbl_PrefBE.Text = "Preferred First Serial Port";
            // Bx_CygwinBin
            this.Bx_CygwinBin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Bx_CygwinBin.Location = new System.Drawing.Point(212, 96);
            this.Bx_CygwinBin.Name = "Bx_CygwinBin";
            this.Bx_CygwinBin.Size = new System.Drawing.Size(267, 20);
            this.Bx_CygwinBin.TabIndex = 1;
            // ComBx_BckEndPref
            this.ComBx_BckEndPref.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComBx_BckEndPref.DropDownHeight = 100;
            this.ComBx_BckEndPref.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBx_BckEndPref.DropDownWidth = 175;
            this.ComBx_BckEndPref.FormattingEnabled = true;
            this.ComBx_BckEndPref.IntegralHeight = false;
            this.ComBx_BckEndPref.Location = new System.Drawing.Point(212, 199);
            this.ComBx_BckEndPref.MaxDropDownItems = 100;
            this.ComBx_BckEndPref.Name = "ComBx_BckEndPref";
            this.ComBx_BckEndPref.Size = new System.Drawing.Size(193, 21);
            this.ComBx_BckEndPref.TabIndex = 14;
            // Lbl_Source
            this.Lbl_Source.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Source.AutoSize = true;
            this.Lbl_Source.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Source.Location = new System.Drawing.Point(87, 147);
            this.Lbl_Source.Name = "Lbl_Source";
            this.Lbl_Source.Size = new System.Drawing.Size(119, 16);
            this.Lbl_Source.TabIndex = 8;
            this.Lbl_Source.Text = "User Source Code";
            // Bx_Source
            this.Bx_Source.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Bx_Source.Location = new System.Drawing.Point(212, 143);
            this.Bx_Source.Name = "Bx_Source";
            this.Bx_Source.Size = new System.Drawing.Size(267, 20);
            this.Bx_Source.TabIndex = 2;
            this.Bx_Source.TextChanged += new System.EventHandler(this.Btn_UpdateProf_Click);
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            // Gui
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(660, 548);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Gui";
            this.Text = "WinXINU";
            this.Load += new System.EventHandler(this.WinX_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer fields. InitializeComponent creates all of them, so none can be used before the
        /// constructor has called it.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox Bx_compile;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem xinuCommandsToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button Btn_Status;
        private System.Windows.Forms.TextBox Bx_Status;
        private System.Windows.Forms.ToolStripMenuItem loadProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendBreakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem continueSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powercycleBackendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerOnBackendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerOffBackendToolStripMenuItem;
        private System.Windows.Forms.Label Lbl_PrefBE;
        private System.Windows.Forms.Label Lbl_Source;
        private System.Windows.Forms.Label Lbl_CygwinBin;
        private System.Windows.Forms.Label Lbl_Profile;
        private System.Windows.Forms.TextBox Bx_Source;
        private System.Windows.Forms.TextBox Bx_CygwinBin;
        private System.Windows.Forms.ComboBox ComBx_ID;
        private System.Windows.Forms.Label lbl_ActiveProfile;
        /// <summary>
        /// Holds the active profile ID. Its text is passed as the profile argument to every Status
        /// query in the form.
        /// </summary>
        private System.Windows.Forms.Label lbl_ActiveName;
        /// <summary>
        /// Backend names for the first port. Its selected string is the name that the first-port
        /// Preferred item connects to.
        /// </summary>
        private System.Windows.Forms.ComboBox ComBx_BckEndPref;
        private System.Windows.Forms.ToolStripMenuItem saveProfileToolStripMenuItem;
        private System.Windows.Forms.Button Btn_UpdateProf;
        private System.Windows.Forms.Button Btn_BrowseSrc;
        private System.Windows.Forms.Button Btn_BrowseCygwinBin;
        /// <summary>
        /// Output box for xinu. Its KeyPress handler is where keys reach the first link.
        /// </summary>
        private System.Windows.Forms.RichTextBox Bx_Interact;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Mk;
        private System.Windows.Forms.Button btn_MkClean;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox Chk_ErrAndWarn;
        private System.Windows.Forms.ToolStripMenuItem standardLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
        /// <summary>
        /// Output box for serialPort2. Its KeyPress handler is where keys reach the second link.
        /// </summary>
        private System.Windows.Forms.RichTextBox Bx_SPort2;
        private System.Windows.Forms.ToolStripMenuItem newProfile_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firstSerialPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getAvailableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem leaveOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turnOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem secondSerialPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem specifyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem preferredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem commandDescriptionsToolStripMenuItem;
        private System.Windows.Forms.Label Lbl_Pref2ndSP;
        /// <summary>
        /// Backend names for the second port. Its selected string is the name that the second-port
        /// Preferred item connects to.
        /// </summary>
        private System.Windows.Forms.ComboBox ComBx_Pref2ndSP;
        private System.Windows.Forms.ToolStripMenuItem mipsConsoleToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem clearHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearHistoryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem connectToToolStripMenuItem;
	}
}

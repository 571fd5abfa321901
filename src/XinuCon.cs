using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;


//This program operation is reliant on the scheduling on the backend
// communication is established ("first serial" or "second serial") and 
/*when done using, close the resource*/

namespace Winx
{
    /// <summary>
    /// Keeps one long-lived console link (commBaseConnect) and creates a short-lived link
    /// (commCommand) for each download or power command.
    /// </summary>
    class XinuCon
    {
        //communication constants
        public const int NO_BE_FREE = -2;
        /// <summary>
        /// Returned by connect when the UDP exchange fails or the reply has no TCP port.
        /// </summary>
        public const int CONN_NA = -1;

        //general values
        ServerSettings serverSet;

        //communication objects
        Communication commBaseConnect;
        Communication commCommand;

        //asynchronous input for rich text output box
        byte[] asyncIO;

        //thread-output communication medium
        ISynchronizeInvoke isi;
        Status stat;
        RichTextBox output;
        String buff;    //used to buffer output on pause
        bool activeCon; //used to determine state of connection level
        string classType;   //used to send connection requests to preffered class of backend
        string hostname;    //used to display the hostname with the connection
        string backend; //used to make sure commands are sent to correct backend
        string activeUser;
        bool outputPaused;  //used to buffer when true

        //for special operations initiation
        public delegate void guiPrint(IAsyncResult iar);
        public bool mipsConsole;
        public String mipsTemp;

        public XinuCon(RichTextBox output)
        {
            //set to generic values to avoid null pointers
            serverSet = new ServerSettings();
            // Placeholder objects so that close and keystroke calls work before a real connect
            // replaces them.
            commBaseConnect = new Communication("default", serverSet.GetDefaultClassName());
            commCommand = new Communication("default", serverSet.GetDefaultClassName());
            stat = new Status();

            //sets object to allow outputs to have asynchronous feedback.  
            this.output = output;
            // The output box is used to move async receive callbacks onto the UI thread.
            isi = output;
            buff = "";
            // Console data is read in chunks of at most 128 bytes per async receive.
            asyncIO = new byte[128];
            mipsConsole = false;
            outputPaused = false;
            mipsTemp = "";
            activeCon = false;
            classType = "";
        }

        /* Established connection based on base connect wrapper*/
        public int connect(string user, string b_end, string reqClass) {
            // Only one attempt is made, because the loop stops once triesRemaining hits 0 or the
            // result is no longer CONN_NA.
            int triesRemaining = 1;
            int retVal = CONN_NA;
            classType = reqClass;
            activeUser = user;

            // variable for how many tries before aborting on no avaliable connection
            for (; retVal == CONN_NA && triesRemaining > 0; retVal = baseConnect(user, b_end, reqClass), triesRemaining--) ;

            //on unsuccessful connect, abort. Otherwise we have avaliable and reserved 
            // back-end so continue and connect last.
            if (retVal == NO_BE_FREE || retVal == CONN_NA)
                return retVal;
            output.AppendText("connection: " + backend + ",    class: " + reqClass + ",    host: " + hostname + "\r\n\r\n");
            activeCon = true;
            return retVal;
        }

        /*Connect code - sets up initial connection and subsequently opens the tcp connection to
        * the backend*/
        public int baseConnect(string activeUser, string backend, string reqClass) {
            Byte[] receiveArray;
            int len = 0;
            int retVal = -1;
            String hostname = "";

            //check for local class queue stats
            stat.RequestStatus(activeUser, reqClass);
            backend = stat.getFreeBackend(activeUser, reqClass, backend);

            // Free-backend failures come back as text, so each known message is matched exactly;
            // any other text is taken to be a backend name.
            if (Status.NO_FREE_BACKENDS.Equals(backend))
                return NO_BE_FREE;
            else if (Status.UPDATE_FAILED.Equals(backend))
                return NO_BE_FREE;
            else if (Status.FAILED_TO_BREAK.Equals(backend))
                return NO_BE_FREE;

            this.backend = backend;
            // A fresh Communication is built from the real user and class, replacing the default
            // one from the constructor.
            commBaseConnect = new Communication(activeUser, reqClass);

            //Open UDP connection and establish connection with the backend.
            if (!commBaseConnect.OpenConnectionUDP())
                return CONN_NA;

            // The class decides the first or second serial class name that Send puts into the
            // request.
            if (reqClass.Equals(serverSet.GetFirstSPClassName()))
                commBaseConnect.Send((byte)serverSet.GetReqMakeConnection(),backend, true);
            else
                commBaseConnect.Send((byte)serverSet.GetReqMakeConnection(), backend, false);

            //Receives the response of the command above
            receiveArray = commBaseConnect.Receive(ref retVal, true);

            //Checks the first two bytes of the response for errors and prints to console
            if (!receiveErrorCheck(receiveArray)) {
                //if the connection was timed out, the communicaiton channel needs closed before the host can send another request
                commBaseConnect.CloseUdpConnection();
                commBaseConnect = null;
                return CONN_NA;
            }

            //iterator to read the byte[]
            len = len + 2;

            //reads the string of the response that contains the completed hostname
            while (len < receiveArray.Length && receiveArray[len] != 0) {
                hostname = hostname + (char)receiveArray[len];
                len++;
            }
            this.hostname = hostname;

            // The port text follows the hostname and its terminating zeros.
            int tcpPort = parseForTCPPort(receiveArray);
            //parserForTCPPort will return -1 on non existant tcp port - this can only happen if there was an error
            // being received
            if (-1 == tcpPort) {
                commBaseConnect.CloseUdpConnection();
                return CONN_NA;
            }

            //sets the Tcp port to the port that the server randomly selected and declares this connections tcp port such that
            // it is able to be sent to the client which will receive on the tcp port
            commBaseConnect.OpenConnectionTCP(tcpPort);

            //Set up to receive asynchronous responses from the backend scheduler, declaring initial asynchronous instance
            commBaseConnect.AsyncReceive(ref this.asyncIO, new outputReceive(printPacket));

            return tcpPort;
        }

        //Extract the TCP port number from the server response
        private int parseForTCPPort(Byte[] receiveArray) {
            String port = "";
            int tcpPort = -1;
            int i = 0;
            //Array traversal index.  Skips past out of range indecies as such data should not exist in the current context

            i = i + 2;
            //skip bytes till '/r'
            while (i < receiveArray.Length && receiveArray[i] != 0)
                i++;
            //skip any '/0' after '/r'
            while (i < receiveArray.Length && receiveArray[i] == 0)
                i++;

            //Append hex port value as string for reference
            for (; i < receiveArray.Length && ':' != receiveArray[i]; i++)
                if (receiveArray[i] != 0)
                    port = port + (char)receiveArray[i];

            try {
                tcpPort = int.Parse(port);
            }
            catch { }
            return tcpPort;
        }

        /*method to check error on udp responses from the server*/
        private bool receiveErrorCheck(Byte[] receiveArray) {
            bool ret = true;
            int i = 0;
            //The connection timed out...
            if (0 == receiveArray[i]) {
                output.AppendText("Connection to server timed out.\r\n");
                ret = false;
            }

            //Invalid structure in response - incorrect version and command code
            else if ((67 != receiveArray[i]) || (1 != receiveArray[i + 1])) {
                output.AppendText("Received an invalid response from server.\r\n");
                ret = false;
            }

            //If there's not at least a '\r', we probably didn't get a valid response
            else if (2 >= (receiveArray.Length)) {
                output.AppendText("Received a response of incorrect minimum length.\r\n");
                ret = false;
            }

            return ret;
        }

        /*send wrapper that calls download, power control commands sending through UDP and TCP send file, and throughput to server printing to console.*/
        public bool command(byte requestCode, string flag, string location, string onBackend) {
            String brdName = "";//will be set to user preference if not the current backend
            Byte[] receiveArray;
            Byte[] recv;
            int retVal = -1;
            int tcpPort = -1;

            // An empty onBackend means the current connected backend is targeted.
            if (onBackend.Equals("")) {
                brdName = backend;
            }
            else {
                brdName = onBackend;
            }

            // A new link is made for each command and dropped at the end, so commands do not
            // disturb the console socket.
            commCommand = new Communication(activeUser, classType);

            /*Send command using a UDP connection*/
            commCommand.OpenConnectionUDP();

            //add ! for break connection only calls
            if (flag == serverSet.GetBreakCommand()) {
                commCommand.SendBreak();
            } else {
                commCommand.Send(requestCode, brdName, flag);
            }

            //retVal here is going to be length of receieved packet
            receiveArray = commCommand.Receive(ref retVal, true);

            //Checks for correct response that is also not an error
            if (!receiveErrorCheck(receiveArray)) {
                commCommand.CloseUdpConnection();
                return false;
            }

            String s = "";
            if (flag.Equals(serverSet.GetDL()))
                s = serverSet.GetDownload();
            else if (flag.Equals(serverSet.GetPC()))
                s = serverSet.GetPowerCycle();
            else if (flag.Equals(serverSet.GetPF()))
                s = serverSet.GetPowerOff();
            else if (flag.Equals(serverSet.GetPN()))
                s = serverSet.GetPowerOn();

            tcpPort = parseForTCPPort(receiveArray);
            if (tcpPort == -1) {
                output.AppendText("Could not find TCP connection port within UDP response.");
                commCommand.CloseUdpConnection();
                return false;
            }

            // The current backend is printed even when the command targeted onBackend.
            output.AppendText(String.Format("connection: {0}{1}", backend, flag));
            output.AppendText(String.Format(",    class: {0}", s));
            output.AppendText(String.Format(",    host: {0} \r\n", hostname));

            bool completed = false;

            /*Send command using a TCP connection*/
            commCommand.OpenConnectionTCP(tcpPort);

            // The image name is appended even when the flag is not a download; the location is
            // only used for downloads.
            location = location + "\\" + serverSet.GetImageName();

            if (flag == serverSet.GetDL()) {
                if (commCommand.SendFile(location)) {
                    completed = true;
                    output.AppendText("\r\nDownload completed.\r\n");
                }else
                    output.AppendText("\r\nDownload failed to complete.\r\n");
            } else {
                completed = true;
                retVal = 0;

                // Non-download commands read one TCP reply with a one-second timeout; on timeout a
                // single zero byte is printed.
                recv = commCommand.Receive(ref retVal, false);

                ASCIIEncoding enc = new ASCIIEncoding();
                String retStr = enc.GetString(recv, 0, retVal);

                output.AppendText(retStr);
            }

            //Closes the TCP connection in all cases as it is merely a temp. channel
            commCommand.CloseUdpConnection();
            commCommand.CloseTcpConnection();
            commCommand = null;
            return completed;
        }

        public void flushBuffer() {
            output.AppendText(buff);
            buff = "";
        }

        public void printPacket(IAsyncResult iar) {
            guiPrint gp = new guiPrint(printPacketOnGui);

            // The async callback runs on a thread-pool thread, so the work is marshalled to the
            // output box's UI thread.
            isi.BeginInvoke(gp, new Object[] { iar });
        }

        public void printPacketOnGui(IAsyncResult iar) {
            ASCIIEncoding enc = new ASCIIEncoding();
            Socket retSock;
            retSock = (Socket)iar.AsyncState;

            if (retSock.Connected) {
                // EndReceive returns 0 when the peer has closed the connection, which gives the
                // empty string handled below.
                Int32 packLen = retSock.EndReceive(iar);
                String sPack = enc.GetString(asyncIO, 0, packLen);

                /*Allows the backend initilization commands to be specified in the user config*/
                if (mipsConsole) {
                    // Console text is collected across chunks because the prompt can be split
                    // between receives.
                    mipsTemp = mipsTemp + sPack;

                    //detects when the boardnames / prompt has 'arrived' into the command we can start sending commands
                    if (mipsTemp.Contains(serverSet.GetPrompt())) {
                        string command = serverSet.GetAutoCommand();
                        // Auto commands are separated by ';' and each is typed out followed by a
                        // carriage return.
                        string[] cmdList = command.Split(';');

                        // replace boardname with value
                        for (int i = 0; i < cmdList.Length; i++) {
                            if (cmdList[i].Contains("BACKENDNAME")) {
                                cmdList[i] = cmdList[i].Replace("BACKENDNAME", getBackend());
                            }
                        }

                        //Reset variables
                        mipsTemp = "";
                        mipsConsole = false;

                        for (int i = 0; i < cmdList.Length; i++) {
                            for (int t = 0; t < cmdList[i].Length; t++) {
                                KeystrokeSend(cmdList[i][t]);
                            }
                            KeystrokeSend('\r');
                        }
                    } else {
                        //send ctrl+c to force mips prompt (since it doesn't have a 'press enter for prompt') and the board is not in a bootloaded state
                        KeystrokeSend((char) 3);
                    }

                }

                //empty packet at this stage means connection abrupted - close everything and inform user
                if ("".Equals(sPack)) {
                    closeConnections();
                    output.AppendText("Connection taken by another user.");
                    return;
                }

                //if nothing special is ascii encoded into the sPack (receivePack), the packet is printed or buffered
                if (!checkOutput(ref sPack)) {
                    if (outputPaused) {
                        buff = buff + sPack;
                    } else {
                        if (buff != "") {
                            output.AppendText(buff);
                            buff = "";
                        }
                        output.AppendText(sPack);
                    }
                }
                // Re-arming happens only after a chunk is handled, so at most one receive is
                // pending into asyncIO at a time.
                commBaseConnect.AsyncReceive(ref asyncIO, new outputReceive(printPacket));
            }
        }

        /*Checks incoming keystroke reponses using bit patterns
        *  returns true if a bitPattern was found in the incoming data packet, otherwise returns false.  Also parses out bits that are not bitpatterns that
        *  certain callers wish to ignore, backspace being the essential bit to append to all data*/
        private bool checkOutput(ref string sData) {
            bool isSpecialChar = false;
            //to int
            int toInt = sData[0];

            //backspace + overwrite bitpattern check
            int backSpace = 0x8;
            string temp;
            if (toInt == backSpace) {
                //delete one character from the rich text output
                int length = output.Text.Length;
                // Removes the last character of the box, if it has one.
                temp = output.Text.Substring(0, Math.Max(length - 1, 0));
                output.Clear();
                output.AppendText(temp);
                isSpecialChar = true;
            }

            //control character parse, disposes of unknown control characters
            int i;
            for (i = 0; i < sData.Length; i++)
            {
                int data = sData[i];

                // if the next character is a tab(9), line feed (10) or carriage return (13) then do nothing as legitimate
                // otherwise remove and loop to next character.
                if (data < 32) {
                    switch (data) {
                        case 9:
                        case 10:
                        case 13:
                            //do nothing
                            break;

                        default:
                            // i is stepped back after Remove so the character that moved into this
                            // slot is checked too.
                            sData = sData.Remove(i, 1);
                            i--;
                            break;
                    }
                }
            }
            return isSpecialChar;
        }

        /*send KeystrokeTCP wrapper for sending Keystrokes from the online console to the backend*/
        //This method accepts a character input into the console and simply redirects it to the Communication class
        public void KeystrokeSend(char press)
        {
            // Keystrokes always go to the console connection, never to the per-command link.
            commBaseConnect.SendKeystrokeTCP(press);
        }

        /*Closes any existing connections*/
        public void closeConnections()
        {
            // Only the sockets are closed; the objects stay in place, so later sends fail on
            // closed sockets.
            if (commBaseConnect != null) {
                commBaseConnect.CloseUdpConnection();
                commBaseConnect.CloseTcpConnection();
                activeCon = false;
            }
            if (commCommand != null) {
                commCommand.CloseUdpConnection();
                commCommand.CloseTcpConnection();
                activeCon = false;
            }
        }

        /*Accessor to retrieve current backend name*/
        public string getBackend()
        {
            return backend;
        }

        /*Boolean accessor to check current connection status*/
        public bool isActive()
        {
            return activeCon;
        }

        /*Control whether or not output is actively receiving characters to the output*/
        public void setPause(bool v) {
            outputPaused = v;
        }

        public bool isPaused() {
            return outputPaused;
        }
    }
}

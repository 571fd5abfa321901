using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Winx
{
    /*Communication class used to establish the connector side only. This is a UDP and TCP connector.*/
    class Communication
    {
        /*Structure used to hold request information for sending through UDP, receiving will simply be in a plain byte[].
         Predefined magic numbers used to set limit on userName, connectionName, and class name within the packet being transported.
         * Copy any changes in this structure to the backend and class definition*/
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        protected struct request
        {
            /// <summary>
            /// The Pack=1 layout attribute has no effect on the wire format, because the arrays are
            /// references; the packet is built by hand in sendArray at fixed offsets 0, 1, 2, 18
            /// and 34.
            /// </summary>
            public byte version;
            public byte command;
            public byte [] user;
            public byte [] conname;
            public byte [] conclass;
        }

        //Timeout constant for tcp sending / receiving
        private const int TIMEOUT = 1000;
        /// <summary>
        /// Settings source for the field limits, server address, class names and request codes used
        /// to build every request.
        /// </summary>
        protected ServerSettings servSet;
        private int maxUserName;
        private int maxConnectionName;
        private int maxClassName;
        private IPAddress ipAddress;
        private string conClass;
        private Config configuration;
        private string id;
        
        //If the socket isn't typed as protected, it must be accessible from class containing the receive because
        // there are no accessors to this other than type socket.
        protected Socket udp;
        /// <summary>
        /// The UDP port comes from the server settings, while the TCP port is only known after the
        /// server replies to a request.
        /// </summary>
        protected int udpPort;
        protected Socket tcp;     
        protected int tcpPort;

        /*This is a derivative of the client to backend communication. This class contains whatever variables are
         * relevant to the communication and whatever methods are used to establish (open, close) and send/receive
         * over the connection as necessary.*/
        //The request structure used to send information over the middle UDP connection
        protected request reqStruct;
        //The structure changed into an 1d byte array for the UDP communication
        protected byte[] sendArray;
        //Preallocate a "large enough" byte[] to transfer ethernet packet size data.
        protected byte[] receiveArray = new byte[15000];
        /*Class based communication system using:
        // System.Net.Sockets.Socket
        //      for all tcp and udp communication
        // System.Net.IPAddress
        //      for parsing the ip address string given in the config file*/
        public Communication(string activeUser, string reqClass)
        {
            udp = null;
            tcp = null;
            // -1 marks "no TCP port yet"; OpenConnectionTCP or setTcpPort replace it with the port
            // the server returned.
            tcpPort = -1;

            //Reads user info from config file, which is necessary to set up initial communication
            configuration = new Config();
            configuration.ReadConfig(activeUser);

            servSet = new ServerSettings();

            //Reads connection related info from the config file from top to bottom.
            //  user name length, connection name length, the class name length,
            //  ip address, and port.
            maxUserName = servSet.GetMaxUserName();
            maxConnectionName = servSet.GetMaxConnectionName();
            maxClassName = servSet.GetMaxClassName();
            //Parses the ip address string and creates an IPAddress class that can be used to actually create a socket.
            ipAddress = IPAddress.Parse(servSet.GetIPAddress());
            udpPort = servSet.GetPort();
            conClass = reqClass;

            //preprocess user name
            id = System.Windows.Forms.SystemInformation.UserName;
            // Only these generic Windows account names get the domain appended, which makes the
            // user field more distinctive; the result is cut to 16 characters.
            if (id.ToLower().Equals("owner") || id.ToLower().Equals("default")) {
                id += "@" + System.Windows.Forms.SystemInformation.UserDomainName;
                if (id.Length > 16)
                    id = id.Substring(0, 16);
            }
            // Any name still longer than the user field is cut to fit it.
            if (id.Length > maxUserName)
                id = id.Substring(0, maxUserName);

            //Creates the struct that will be used to send the data and sets all values to 0
            reqStruct = new request();
            // Each field is sized from the server settings. The send code copies these whole
            // arrays to offsets 2, 18 and 34 of a 50-byte buffer, so the limits have to fit that
            // layout (for example 16, 16 and 16 gives 2 + 48 = 50).
            reqStruct.user = new byte[maxUserName];
            reqStruct.conname = new byte[maxConnectionName];
            reqStruct.conclass = new byte[maxClassName];

            //This is probably redundant, but it is precautionary
            for (int i = 0; i < maxConnectionName; i++)
                reqStruct.conname[i] = 0;
            for (int i = 0; i < maxUserName; i++)
                reqStruct.user[i] = 0;
            for (int i = 0; i < maxClassName; i++)
                reqStruct.conclass[i] = 0;
            //preallocates a 50 byte byte[] to hold the sent request information
            sendArray = new byte[50];
        }

        /*Openions the UDP connection with the backend connection scheduler and sets udp socket variable*/
        public bool OpenConnectionUDP()
        {
            //Creates UDP socket
            udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Connect on a datagram socket only fixes the default destination for Send and
            // Receive. No packet is exchanged, so failure here means a local or addressing error.
            try
            {
                //Attempts connection with the IP AddressFamily. It does not connect the socket to anything or tie it to the
                // ip address because this is UDP and so the actually connection doesn't happen. It merely creates the
                // communication. UDP connections are true connectionless simplistic i/o.
                udp.Connect(ipAddress, udpPort);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /*Openions the TCP connection with the backend connection scheduler and sets tcp socket variable
         Needs the passed port number from a return of a connect call (gets back randomly chosen port)*/
        public bool OpenConnectionTCP(int port)
        {
            //Creates a TCP Socket
            tcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The port is recorded before the connect attempt, so it holds the requested port even
            // when the connect fails.
            tcpPort = port;
            try
            {
                //Connects to the TCP socket using the preset ip address and port from the call. Unlike UDP, TCP actually
                //  connects the socket to something when the connect() command is run. TCP support 2-way connection.
                tcp.Connect(ipAddress, tcpPort);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /*Closes the UDP connection*/
        public void CloseUdpConnection()
        {
            //to close the socket
            if (udp != null)
                udp.Close();
        }

        /*Closes the TCP connection*/
        public void CloseTcpConnection()
        {
            //to close the socket
            if (tcp != null)
                tcp.Close();
        }

        /*Sets the TCP port used for tcp communication with the backend connection scheduler.
         This must be called before any send / receives can be executed.*/
        public void setTcpPort(int p)
        {
            // Only records the port; the socket is not reconnected.
            tcpPort = p;
        }

        /*Builds a send request for the send command over the UDP connection, now overloaded to reduce gui. This send will work with all or
        *  any of the operations as designated in the "flags" string, which is here named code. Since it is an overloaded function, the
        *  differences include using an additional string as well as (sometimes) other parameters designating how to build the request
        *  struct to be sent over UDP.
        *  On throughput, and connection establishment, the this method is called.*/
        public void Send(byte code, String whichBE, bool firstSerial)
        {
            //Create an ascii encoder to transform string into ascii byte arrays. Necessary because xinu uses ascii encoding, not native .net utf8 encoding
            ASCIIEncoding enc = new ASCIIEncoding();

            //Create some local byte[]'s for the userName (localization of id) and connectionClass(localization of conClass)
            byte[] tempUser;
            byte[] tempClass;

            //determines whether this is first or second
            if (firstSerial) {
                // The class field is replaced with the first or second serial class name, so the
                // reqClass given to the constructor is not what gets sent.
                conClass = servSet.GetFirstSPClassName();
            } else {
                conClass = servSet.GetSecondSPClassName();
            }

            //Actually performs the ascii encode on the locals as mentioned above. Because the connection name is only send on connect and disconnect operations, it must be encoded separately, which will become apparent shortly
            tempUser = enc.GetBytes(id);
            tempClass = enc.GetBytes(conClass);

            //Sets the request structure's non-command base fields. The user and class are needed no matter what operation is being performed, whereas in the connect command, a connectionName (backend name)
            // and in the disconnect the connection name to break will either have to be set. This is done below
            reqStruct.version = 67;  //always set to 67
            reqStruct.command = code;   //set to whatever command is being requested
            // Clears what an earlier request left in the fields.
            Array.Clear(reqStruct.user, 0, maxUserName);
            Array.Clear(reqStruct.conname, 0, maxConnectionName);
            Array.Clear(reqStruct.conclass, 0, maxClassName);

            //Copy user and class names into the request
            for (int i = 0; i < tempUser.Length || i < tempClass.Length; i++) {
                if (i < tempUser.Length) {
                    reqStruct.user[i] = tempUser[i];
                }
                if (i < tempClass.Length) {
                    reqStruct.conclass[i] = tempClass[i];
                }
            }
            //Differentiates between the different requests, and completes the request by setting up the necessary fields.
            //in the connect command
            if (code == (byte)servSet.GetReqMakeConnection())
            {
                //gets an array of ascii characters from the string of the connection name passed and places it in the appropriate part of the reqStruct
                byte[] tempBE = enc.GetBytes(whichBE);
                // BlockCopy throws ArgumentException when the backend name is longer than
                // maxConnectionName.
                System.Buffer.BlockCopy(tempBE, 0, reqStruct.conname, 0, tempBE.Length);
            }
            //in the disconnect command
            else if (code == (byte)servSet.GetReqBreakConnection())
            {
                //gets an array of ascii characters from the string of the connection name passed and places it in the appropriate part of the reqStruct
                byte[] tempBE = enc.GetBytes(whichBE);
                System.Buffer.BlockCopy(tempBE, 0, reqStruct.conname, 0, tempBE.Length);
            }
            //the other types of requests will not send connection name

            //Force all of the request bytes into a sendable data format
            sendArray[0] = reqStruct.version;
            sendArray[1] = reqStruct.command;
            // The offsets are fixed: version at 0, command at 1, user at 2, connection name at 18
            // and class at 34. Each copy uses the configured length, so a limit above 16 (or above
            // 50 - 34 = 16 for the class) overlaps the next field or overruns the buffer.
            System.Buffer.BlockCopy(reqStruct.user, 0, sendArray, 2, maxUserName);
            System.Buffer.BlockCopy(reqStruct.conname, 0, sendArray, 18, maxConnectionName);
            System.Buffer.BlockCopy(reqStruct.conclass, 0, sendArray, 34, maxClassName);

            //Performs the UDP send using udp socket class
            udp.Send(sendArray);
        }
        //send with only download, powercycle, power on or off flags
        public void Send(byte code, String backend, String flags) {
            //Create an ascii encoder to transform string into ascii byte arrays. Necessary because xinu uses ascii encoding, not native .net utf8 encoding
            ASCIIEncoding enc = new ASCIIEncoding();

            //Declare useful byte[]s
            byte[] tempUser = null;
            byte[] tempCon = null;
            byte[] tempClass = null;

            //Localize the backend plus flags to prepare it for encoding
            string getBackend = backend + flags;

            //Actually preform ascii encoding on the connection and user names
            tempCon = enc.GetBytes(getBackend);
            tempUser = enc.GetBytes(id);

            // The flag chooses the class text the server acts on: download, power cycle, power off
            // or power on.
            if (flags.Equals(servSet.GetDL())) {
                tempClass = enc.GetBytes(servSet.GetDownload());
            } else if (flags.Equals(servSet.GetPC())) {
                tempClass = enc.GetBytes(servSet.GetPowerCycle());
            } else if (flags.Equals(servSet.GetPF())) {
                tempClass = enc.GetBytes(servSet.GetPowerOff());
            } else if (flags.Equals(servSet.GetPN())) {
                tempClass = enc.GetBytes(servSet.GetPowerOn());
            } else {
                //code shouldn't get here, but just in case, have it be default
                tempClass = enc.GetBytes(servSet.GetDefaultClassName());
            }

            //Prepare basic preamble of the udp communication packet.  These attributes will be the same for any request sent including an operation on the backend.
            reqStruct.version = 67;  //version is always 67
            // Unlike the connect overload, the class field here carries the operation name rather
            // than a serial class.
            reqStruct.command = code;   //the operation bit is the same for all basic operations on backends (dl, pc, pn, pf)
            // Clears what an earlier request left in the fields.
            Array.Clear(reqStruct.user, 0, maxUserName);
            Array.Clear(reqStruct.conname, 0, maxConnectionName);
            Array.Clear(reqStruct.conclass, 0, maxClassName);

            //copy over necessary info into known locations.
            for (int i = 0; i < tempUser.Length || (i < tempClass.Length || i < tempCon.Length); i++) {
                if (i < tempUser.Length) {
                    reqStruct.user[i] = tempUser[i];
                }
                if (i < tempClass.Length) {
                    reqStruct.conclass[i] = tempClass[i];
                }
                if (i < tempCon.Length) {
                    reqStruct.conname[i] = tempCon[i];
                }
            }

            //convert data packet from the struct into the byte[] (easier to send via high level UDP sending commands)
            sendArray[0] = reqStruct.version;
            sendArray[1] = reqStruct.command;
            System.Buffer.BlockCopy(reqStruct.user, 0, sendArray, 2, maxUserName);
            System.Buffer.BlockCopy(reqStruct.conname, 0, sendArray, 18, maxConnectionName);
            System.Buffer.BlockCopy(reqStruct.conclass, 0, sendArray, 34, maxClassName);

            //send packet over UDP
            udp.Send(sendArray);
        }


        /*Sends a transfer to server requests through the TCP connection established as well as the actual download location.
        *  This is auto-called when the program is established to transfer the xinu.boot to the backend
        *  This is also auto-called when the download button is hit (this has to be done before a build can take place*/
        public bool SendFile(string loc)
        {
            // A null location means sending xinu.boot from the configured source folder.
            if (loc == null) {
                //If location was null (download button was not pressed), this auto sends the xinu.boot file found in the initialized src folder location
                //Open file located in preset src directory specified inside of the config file
                string file = configuration.GetSrc() + "\\xinu.boot";

                try {
                    //attempt to send the whole file over the tcp connection using the specified path
                    // if this action does not work, the catch will be thrown
                    tcp.SendFile(file);
                    return true;
                }
                catch (Exception e) {
                    //if an exception is thrown, this will be the error message show to the user.
                    MessageBox.Show(e.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            } else {
                //If location wasn't null, read from the given location
                try {
                    // Socket.SendFile streams the whole file over the connected TCP socket; any
                    // failure is shown in a message box and reported as false.
                    tcp.SendFile(loc);
                    return true;
                }
                catch (Exception e) {
                    //if exception occurs, show same message box as in the above if statements defined in this method
                    MessageBox.Show(e.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
        }

        /*This sends a keystroke to the actual backend the user is trying to connect to. This is called whenever a key is pressed in the consolewindow box.
        *  Please note most ascii characters will perform this action, however F5 as in restart the window do not perform the keypressed action.*/
        //Accepts a char that it sends over the TCP connection, subsequently sent to the the client window or output
        public void SendKeystrokeTCP(char key)
        {
            //Create an array of chars to send over TCP Connection
            byte[] k = new byte[1];
            // The cast keeps only the low 8 bits of the UTF-16 char, so characters outside Latin-1
            // are truncated.
            k[0] = (byte)key;

            //Send arrays over connection
            tcp.Send(k);
        }

        //Send break for udp connection in order to break non responding connections.
        public void SendBreak()
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            // The verbatim C# escape gives the two characters backslash and 'b', not the backspace
            // control character.
            byte[] msg = enc.GetBytes("\\b");
            udp.Send(msg);
        }

        //checks connection status
        public bool checkConnection()
        {
            // Throws NullReferenceException when no TCP socket has been opened.
            return tcp.Connected;
        }

        /*starts an asynchronous receive of data on the tcp connection*/
        public void AsyncReceive(ref byte[] receiveArray, outputReceive p)
        {
            // The socket is passed as the async state so the callback can call EndReceive on it.
            AsyncCallback callback = new AsyncCallback(p.Invoke);
            try
            {
                // Start-up errors are swallowed, so a closed or missing socket means no callback
                // ever arrives.
                tcp.BeginReceive(receiveArray, 0, receiveArray.Length,
                    SocketFlags.None, callback, tcp);
            }
            catch { }
        }
        /*received in implicit blocking fashion - received data on respective ports given by udp.Receive() with a timeout of 1 sec*/
        public byte[] Receive(ref int len, bool isUDP)
        {
            try
            {
                if (isUDP)  //udp communication path
                {
                    // The timeout is in milliseconds, so 1000 means one second before Receive
                    // throws.
                    udp.ReceiveTimeout = TIMEOUT;
                    len = udp.Receive(receiveArray);
                }
                else    //TCP communication path
                {
                    tcp.ReceiveTimeout = TIMEOUT;
                    len = tcp.Receive(receiveArray);
                }
            }
            catch        //if nothing received or error, return character of 0 (default timeout case)
            {
                // A timeout or error becomes a one-byte reply of 0, which receiveErrorCheck reads
                // as "timed out". The returned buffer is the shared 15000-byte field, so stale
                // bytes remain after len.
                receiveArray[0] = 0;
                len = 1;
            }
            return receiveArray;
        }
    }
}

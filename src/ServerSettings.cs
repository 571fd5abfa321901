using System;
using System.Linq;
using System.Xml;

namespace Winx
{
  /// <summary>
  /// Loads every setting once, in the constructor, from the first "settings" element of the XML
  /// profile. Values are exposed only through getters; a setting absent from the file keeps its
  /// default, 0 for numbers and null for strings.
  /// </summary>
  class ServerSettings
  {
    #region To be read from file

    // Location of XML configuration file.
    // This program will run from a folder containing this as a subfolder
    private const string configFileLocation = @"config\profiles\ServerSettings.xml";

    // Nodes that contain the settings to read
    private const string settingsNodeName = @"settings";
    private const string reserveTimeNodeName = @"reservetime";
    private const string maxserversNodeName = @"maxservers";
    private const string defaultclassnameNodeName = @"defaultclassname";
    private const string envclassnameNodeName = @"envclassname";
    private const string envserversNodeName = @"envservers";
    private const string maxhostnameNodeName = @"maxhostname";
    private const string maxconnectionsNodeName = @"maxconnections";
    private const string maxusernameNodeName = @"maxusername";
    private const string maxconnectionnameNodeName = @"maxconnectionname";
    private const string maxclassnameNodeName = @"maxclassname";
    private const string maxtimelengthNodeName = @"maxtimelength";
    private const string maxarglengthNodeName = @"maxarglength";
    private const string maxnumberargsNodeName = @"maxnumberargs";
    private const string curversionNodeName = @"curversion";
    private const string reqstatusNodeName = @"req_status";
    private const string reqtouchconnectionNodeName = @"req_touchconnection";
    private const string reqmakeconnectionNodeName = @"req_makeconnection";
    private const string reqbreakconnectionNodeName = @"req_breakconnection";
    private const string reqrebootNodeName = @"req_reboot";
    private const string reqquitNodeName = @"req_quit";
    private const string reqverboseonNodeName = @"req_verbose_on";
    private const string reqverboseoffNodeName = @"req_verbose_off";
    private const string respokNodeName = @"resp_ok";
    private const string resperrNodeName = @"resp_err";
    private const string firstspclassNodeName = @"firstspclassname";
    private const string secondspclassNodeName = @"secondspclassname";
    private const string ipaddressNodeName = @"ipaddress";
    private const string portNodeName = @"port";
    private const string breakcharacterNodeName = @"breakcharacter";
    private const string autocommandoneNodeName = @"autocommandone";
    private const string autocommandtwoNodeName = @"autocommandtwo";
    private const string imagenameNodeName = @"imagename";
    private const string promptNodeName = @"prompt";
    private const string autocommandNodeName = @"autocommand";
    private const string dlNodeName = @"dl";
    private const string pcNodeName = @"pc";
    private const string pfNodeName = @"pf";
    private const string pnNodeName = @"pn";
    private const string breakCommandNodeName = @"breakcommand";

    private const string poweronNodeName = @"poweron";
    private const string poweroffNodeName = @"poweroff";
    private const string downloadNodeName = @"download";
    private const string powercycleNodeName = @"powercycle";

    // Settings
    private XmlDocument xmlDoc;

    private int reserveTime;
    private int maxServers;
    private string defaultClassName;
    private string envClassName;
    private string envServers;

    private int maxHostname;
    private int maxConnections;
    private int maxUserName;
    private int maxConnectionName;
    private int maxClassName;
    private int maxTimeLength;
    private int maxArgLength;
    private int maxNumberArgs;
    
    private string curVersion;
    private int reqStatus;
    private int reqTouchConnection;
    private int reqMakeConnection;
    private int reqBreakConnection;
    private int reqReboot;
    private int reqQuit;
    private int reqVerboseOn;
    private int reqVerboseOff;
    private int respOk;
    private int respErr;

    private string firstspClassName;
    private string secondspClassName;
    private string ipAddress;
    private int port;
    private int breakCharacter;
    private string autoCommandOne;
    private string autoCommandTwo;
    private string imageName;
    private string prompt;
    private string autoCommand;
    private string dl;
    private string pc;
    private string pf;
    private string pn;
    private string breakCommand;
    private string powerOn;
    private string powerOff;
    private string download;
    private string powerCycle;

    #endregion

    public ServerSettings()
    {
      xmlDoc = new XmlDocument();
      // The path is relative, so it resolves against the process working directory, not the
      // executable's folder; a missing file or malformed XML throws here and no instance is
      // created.
      xmlDoc.Load(configFileLocation);

      // ReadConfig must run after Load, because FindServerSettingsNode searches xmlDoc and would
      // see an empty document otherwise.
      ReadConfig();
    }

    /// <summary>
    /// This reads the server settings that we brought in from the XML file
    /// </summary>
    public void ReadConfig()
    {
      // Gets the server settings node
      XmlNode serverSettingsNode = FindServerSettingsNode();

      // Sets the local variables
      SetServerValues(serverSettingsNode);
    }

    /// <summary>
    /// This function finds the server settings node.  
    /// This is used to load the settings into this list.
    /// </summary>
    /// <returns>A XmlNode for Server Settings.</returns>
    private XmlNode FindServerSettingsNode()
    {
      // Matching is by tag name anywhere in the document, so a "settings" element nested at any
      // depth is found, and the first in document order wins.
      XmlNodeList elems = xmlDoc.GetElementsByTagName(settingsNodeName);
      XmlNode serverSettings = null;

      // The loop returns on its first pass, so it only ever yields elems[0], or null when no
      // "settings" element exists.
      for (int i = 0; i < elems.Count; i++)
      {
        // There should only be one node with name "settings"
        if (i == 0)
        {
          serverSettings = elems[i];
          return serverSettings;
        }
      }

      // Reached only when no element matched; the null returned here makes SetServerValues throw a
      // NullReferenceException on ChildNodes.
      return serverSettings;
    }

    /// <summary>
    /// Helper function for setting the settings variables in this class
    /// </summary>
    /// <param name="serverSettingsNode"></param>
    private void SetServerValues(XmlNode serverSettingsNode)
    {
      // Only direct children are read. When a tag appears twice, the later one overwrites the
      // earlier one. Comments, whitespace and text nodes fall to the default case and are ignored.
      foreach (XmlNode node in serverSettingsNode.ChildNodes)
      {
        // Child names are lowercased before matching, so "MaxServers" and "maxservers" both hit
        // the same case. Every case label must therefore be all lowercase, or it can never match;
        // breakCommandNodeName already holds lowercase text.
        switch (node.Name.ToLower())
        {
          case reserveTimeNodeName:
            SetReserveTime(node.InnerText);
            break;
          case maxserversNodeName:
            SetMaxServers(node.InnerText);
            break;
          case defaultclassnameNodeName:
            SetDefaultClassName(node.InnerText);
            break;
          case envclassnameNodeName:
            SetEnvClassName(node.InnerText);
            break;
          case envserversNodeName:
            SetEnvServers(node.InnerText);
            break;
          case maxhostnameNodeName:
            SetMaxHostname(node.InnerText);
            break;
          case maxconnectionsNodeName:
            SetMaxConnections(node.InnerText);
            break;
          case maxusernameNodeName:
            SetMaxUserName(node.InnerText);
            break;
          case maxconnectionnameNodeName:
            SetMaxConnectionName(node.InnerText);
            break;
          case maxclassnameNodeName:
            SetMaxClassName(node.InnerText);
            break;
          case maxtimelengthNodeName:
            SetMaxTimeLength(node.InnerText);
            break;
          case maxarglengthNodeName:
            SetMaxArgLength(node.InnerText);
            break;
          case maxnumberargsNodeName:
            SetMaxNumberArgs(node.InnerText);
            break;
          case curversionNodeName:
            SetCurVersion(node.InnerText);
            break;
          case reqbreakconnectionNodeName:
            SetReqBreakConnection(node.InnerText);
            break;
          case reqmakeconnectionNodeName:
            SetReqMakeConnection(node.InnerText);
            break;
          case reqquitNodeName:
            SetReqQuit(node.InnerText);
            break;
          case reqrebootNodeName:
            SetReqReboot(node.InnerText);
            break;
          case reqstatusNodeName:
            SetReqStatus(node.InnerText);
            break;
          case reqtouchconnectionNodeName:
            SetReqTouchConnection(node.InnerText);
            break;
          case reqverboseoffNodeName:
            SetReqVerboseOff(node.InnerText);
            break;
          case reqverboseonNodeName:
            SetReqVerboseOn(node.InnerText);
            break;
          case respokNodeName:
            SetRespOk(node.InnerText);
            break;
          case resperrNodeName:
            SetRespErr(node.InnerText);
            break;
          case firstspclassNodeName:
            SetFirstSPClassName(node.InnerText);
            break;
          case secondspclassNodeName:
            SetSecondSPClassName(node.InnerText);
            break;
          case ipaddressNodeName:
            SetIPAddress(node.InnerText);
            break;
          case portNodeName:
            SetPort(node.InnerText);
            break;
          case breakcharacterNodeName:
            SetBreakCharacter(node.InnerText);
            break;
          case autocommandoneNodeName:
            SetAutoCommandOne(node.InnerText);
            break;
          case autocommandtwoNodeName:
            SetAutoCommandTwo(node.InnerText);
            break;
          case imagenameNodeName:
            SetImageName(node.InnerText);
            break;
          case promptNodeName:
            SetPrompt(node.InnerText);
            break;
          case autocommandNodeName:
            SetAutoCommand(node.InnerText);
            break;
          case dlNodeName:
            SetDL(node.InnerText);
            break;
          case pcNodeName:
            SetPC(node.InnerText);
            break;
          case pfNodeName:
            SetPF(node.InnerText);
            break;
          case pnNodeName:
            SetPN(node.InnerText);
            break;
          case breakCommandNodeName:
            SetBreakCommand(node.InnerText);
            break;
          case poweronNodeName:
            SetPowerOn(node.InnerText);
            break;
          case poweroffNodeName:
            SetPowerOff(node.InnerText);
            break;
          case downloadNodeName:
            SetDownload(node.InnerText);
            break;
          case powercycleNodeName:
            SetPowerCycle(node.InnerText);
            break;
          // Unknown tags are skipped silently, so a misspelled tag leaves its setting at the
          // default with no error.
          default:
            break;
        }
      }
    }

    private void SetPowerCycle(string p)
    {
      powerCycle = p;
    }

    private void SetDownload(string p)
    {
      download = p;
    }

    private void SetPowerOff(string p)
    {
      powerOff = p;
    }

    private void SetPowerOn(string p)
    {
      powerOn = p;
    }

    private void SetBreakCommand(string p)
    {
      breakCommand = p;
    }

    private void SetPN(string p)
    {
      pn = p;
    }

    private void SetPF(string p)
    {
      pf = p;
    }

    private void SetPC(string p)
    {
      pc = p;
    }

    private void SetDL(string p)
    {
      dl = p;
    }

    private void SetAutoCommand(string p)
    {
      autoCommand = p;
    }

    private void SetPrompt(string p)
    {
      prompt = p;
    }

    private void SetImageName(string p)
    {
      imageName = p;
    }

    private void SetAutoCommandTwo(string p)
    {
      autoCommandTwo = p;
    }

    private void SetAutoCommandOne(string p)
    {
      autoCommandOne = p;
    }

    private void SetBreakCharacter(string p)
    {
      // Convert.ToInt32 on a string uses the current culture. Empty or non-numeric text throws
      // FormatException, and values outside Int32 throw OverflowException, which aborts the whole
      // load. The same applies to every numeric setter below.
      breakCharacter = Convert.ToInt32(p);
    }

    private void SetPort(string p)
    {
      // No range check is made, so 0, negative values, or values above 65535 are stored as given.
      port = Convert.ToInt32(p);
    }

    private void SetIPAddress(string p)
    {
      // Stored as raw text with no validation; any format problem only shows up where the address
      // is used.
      ipAddress = p;
    }

    private void SetFirstSPClassName(string p)
    {
      firstspClassName = p;
    }

    private void SetSecondSPClassName(string p)
    {
      secondspClassName = p;
    }

    private void SetRespErr(string p)
    {
      respErr = Convert.ToInt32(p);
    }

    private void SetRespOk(string p)
    {
      respOk = Convert.ToInt32(p);
    }

    private void SetReqVerboseOn(string p)
    {
      reqVerboseOn = Convert.ToInt32(p);
    }

    private void SetReqVerboseOff(string p)
    {
      reqVerboseOff = Convert.ToInt32(p);
    }

    private void SetReqTouchConnection(string p)
    {
      reqTouchConnection = Convert.ToInt32(p);
    }

    private void SetReqStatus(string p)
    {
      reqStatus = Convert.ToInt32(p);
    }

    private void SetReqReboot(string p)
    {
      reqReboot = Convert.ToInt32(p);
    }

    private void SetReqQuit(string p)
    {
      reqQuit = Convert.ToInt32(p);
    }

    private void SetReqMakeConnection(string p)
    {
      reqMakeConnection = Convert.ToInt32(p);
    }

    private void SetReqBreakConnection(string p)
    {
      reqBreakConnection = Convert.ToInt32(p);
    }

    private void SetCurVersion(string p)
    {
      // Kept as text rather than parsed, so a value such as "1.2" is stored unchanged.
      curVersion = p;
    }

    private void SetMaxNumberArgs(string p)
    {
      maxNumberArgs = Convert.ToInt32(p);
    }

    private void SetMaxArgLength(string p)
    {
      maxArgLength = Convert.ToInt32(p);
    }

    private void SetMaxTimeLength(string p)
    {
      maxTimeLength = Convert.ToInt32(p);
    }

    private void SetMaxClassName(string p)
    {
      maxClassName = Convert.ToInt32(p);
    }

    private void SetMaxConnectionName(string p)
    {
      maxConnectionName = Convert.ToInt32(p);
    }

    private void SetMaxUserName(string p)
    {
      maxUserName = Convert.ToInt32(p);
    }

    private void SetMaxConnections(string p)
    {
      maxConnections = Convert.ToInt32(p);
    }

    private void SetMaxHostname(string p)
    {
      maxHostname = Convert.ToInt32(p);
    }

    private void SetEnvServers(string p)
    {
      envServers = p;
    }

    private void SetEnvClassName(string p)
    {
      envClassName = p;
    }

    private void SetDefaultClassName(string p)
    {
      defaultClassName = p;
    }

    private void SetMaxServers(string p)
    {
      maxServers = Convert.ToInt32(p);
    }

    private void SetReserveTime(string p)
    {
      // Parsing stops at the first bad numeric value, so settings later in the file stay at their
      // defaults when the exception propagates.
      reserveTime = Convert.ToInt32(p);
    }

    /// <summary>
    /// Gets the file path of the downloadable file
    /// </summary>
    /// <returns>Downloadable file path</returns>
    public string GetDL()
    {
      return dl;
    }

    /// <summary>
    /// Gets the file path of the PN file
    /// </summary>
    /// <returns>PN file path</returns>
    public string GetPN()
    {
      return pn;
    }

    /// <summary>
    /// Gets the file path of the PC Script
    /// </summary>
    /// <returns>PC Script file path</returns>
    public string GetPC()
    {
      return pc;
    }

    /// <summary>
    /// Gets the file path of the PF Script
    /// </summary>
    /// <returns>PF Script file path</returns>    
    public string GetPF()
    {
      return pf;
    }

    /// <summary>
    /// Gets the file path of the Break Command
    /// </summary>
    /// <returns>Break Command file path</returns>
    public string GetBreakCommand()
    {
      return breakCommand;
    }

    /// <summary>
    /// Gets the power on command
    /// </summary>
    /// <returns>String containing the power on command</returns>
    public string GetPowerOn()
    {
      return powerOn;
    }

    /// <summary>
    /// Gets the power off command
    /// </summary>
    /// <returns>String containing the power off command</returns>
    public string GetPowerOff()
    {
      return powerOff;
    }

    /// <summary>
    /// Gets the download command
    /// </summary>
    /// <returns>String containing the download command</returns>
    public string GetDownload()
    {
      return download;
    }

    /// <summary>
    /// Gets the power cycle command
    /// </summary>
    /// <returns>String containing the power cycle command</returns>
    public string GetPowerCycle()
    {
      return powerCycle;
    }

    /// <summary>
    /// Gets the auto command
    /// </summary>
    /// <returns>String containing auto command</returns>
    public string GetAutoCommand()
    {
      return autoCommand;
    }

    /// <summary>
    /// Gets the server's prompt
    /// </summary>
    /// <returns>String containing the prompt</returns>
    public string GetPrompt()
    {
      return prompt;
    }

    /// <summary>
    /// Gets the name of the image that the client requests from the server
    /// </summary>
    /// <returns>String containing the name of the image</returns>
    public string GetImageName()
    {
      return imageName;
    }

    /// <summary>
    /// Gets the secondary command to pass to the server (if any)
    /// </summary>
    /// <returns>String containing the secondary command</returns>
    public string GetAutoCommandTwo()
    {
      return autoCommandTwo;
    }

    /// <summary>
    /// Gets the first command to pass to the server (if any)
    /// </summary>
    /// <returns>String containing the first command</returns>
    public string GetAutoCommandOne()
    {
      return autoCommandOne;
    }

    /// <summary>
    /// Gets the character that will trigger when a break point has occured
    /// </summary>
    /// <returns>Break point character</returns>
    public int GetBreakCharacter()
    {
      return breakCharacter;
    }

    /// <summary>
    /// Gets the port number that the server controller is on
    /// </summary>
    /// <returns>Port number</returns>
    public int GetPort()
    {
      return port;
    }

    /// <summary>
    /// Gets the IP Address of the port controller
    /// </summary>
    /// <returns>IP Address</returns>
    public string GetIPAddress()
    {
      return ipAddress;
    }

    /// <summary>
    /// Gets the name of the secondary StartingPoint class to be loaded
    /// </summary>
    /// <returns>Name of the secondary StartPoint class</returns>
    public string GetSecondSPClassName()
    {
      return secondspClassName;
    }

    /// <summary>
    /// Gets the name of the primary StartingPoint class to be loaded
    /// </summary>
    /// <returns>Name of the primary StartPoint class</returns>
    public string GetFirstSPClassName()
    {
      return firstspClassName;
    }

    /// <summary>
    /// Gets the response error code of servers in response to a request
    /// </summary>
    /// <returns>Response code</returns>
    public int GetRespErr()
    {
      return respErr;
    }

    /// <summary>
    /// Gets the response place holder of servers in response to a request
    /// </summary>
    /// <returns>Response code</returns>
    public int GetRespOk()
    {
      return respOk;
    }

    /// <summary>
    /// Gets the request verbose on code for server requests
    /// </summary>
    /// <returns>Request verbose on code</returns>
    public int GetReqVerboseOn()
    {
      return reqVerboseOn;
    }

    /// <summary>
    /// Gets the request verbose off code for server requests
    /// </summary>
    /// <returns>Request verbose off code</returns>
    public int GetReqVerboseOff()
    {
      return reqVerboseOff;
    }

    /// <summary>
    /// Gets the request touch connection code for server requests
    /// </summary>
    /// <returns>Request touch connection code</returns>
    public int GetReqTouchConnection()
    {
      return reqTouchConnection;
    }

    /// <summary>
    /// Gets the request status code for server requests
    /// </summary>
    /// <returns>Request status code</returns>
    public int GetReqStatus()
    {
      return reqStatus;
    }

    /// <summary>
    /// Gets the request reboot code for server requests
    /// </summary>
    /// <returns>Request reboot code</returns>
    public int GetReqReboot()
    {
      return reqReboot;
    }

    /// <summary>
    /// Gets the request quit code for server requests
    /// </summary>
    /// <returns>Request quit code</returns>
    public int GetReqQuit()
    {
      return reqQuit;
    }

    /// <summary>
    /// Gets the request make connection code for server requests
    /// </summary>
    /// <returns>Request make connection code</returns>
    public int GetReqMakeConnection()
    {
      return reqMakeConnection;
    }

    /// <summary>
    /// Gets the request break connection code for server requests
    /// </summary>
    /// <returns>Request break connection code</returns>
    public int GetReqBreakConnection()
    {
      return reqBreakConnection;
    }

    /// <summary>
    /// Gets the current version number of our Server Interface
    /// </summary>
    /// <returns>String containing the current version number</returns>
    public string GetCurVersion()
    {
      return curVersion;
    }

    /// <summary>
    /// Gets the maximum number of arguments that a given command can have
    /// </summary>
    /// <returns>Maximum number of allowable arguments into a function</returns>
    public int GetMaxNumberArgs()
    {
      return maxNumberArgs;
    }

    /// <summary>
    /// Gets the maximum length of an argument
    /// </summary>
    /// <returns>Maximum argument length</returns>
    public int GetMaxArgLength()
    {
      return maxArgLength;
    }

    /// <summary>
    /// Gets the maximum time length
    /// </summary>
    /// <returns>Maximum time length</returns>
    public int GetMaxTimeLength()
    {
      return maxTimeLength;
    }

    /// <summary>
    /// Gets the Maximum ClassName length
    /// </summary>
    /// <returns>Maximum length of a ClassName</returns>
    public int GetMaxClassName()
    {
      return maxClassName;
    }
    
    /// <summary>
    /// Gets the maximum ConnectionName length
    /// </summary>
    /// <returns>Maximum length of a ConnectionName</returns>
    public int GetMaxConnectionName()
    {
      return maxConnectionName;
    }

    /// <summary>
    /// Gets the maximum usrname length
    /// </summary>
    /// <returns>Maximum length of a username</returns>
    public int GetMaxUserName()
    {
      return maxUserName;
    }

    /// <summary>
    /// Gets the maximum number of connections length
    /// </summary>
    /// <returns>Maximum number of connections length</returns>
    public int GetMaxConnections()
    {
      return maxConnections;
    }

    /// <summary>
    /// Gets the maximum hostname length
    /// </summary>
    /// <returns>Maximum hostname length</returns>
    public int GetMaxHostname()
    {
      return maxHostname;
    }

    /// <summary>
    /// Gets the string for the environmental variable for max_servers
    /// </summary>
    /// <returns>String of the environmental variable</returns>
    public string GetEnvServers()
    {
      return envServers;
    }

    /// <summary>
    /// Gets the string for the environmental variable for default classname
    /// </summary>
    /// <returns>String of the environmental variable</returns>
    public string GetEnvClassName()
    {
      return envClassName;
    }

    /// <summary>
    /// Gets the String for the default class name
    /// </summary>
    /// <returns>Default Class Name</returns>
    public string GetDefaultClassName()
    {
      return defaultClassName;
    }

    /// <summary>
    /// Gets the maximum number of Reserver servers
    /// </summary>
    /// <returns>Maximum number of Reserver Servers</returns>
    public int GetMaxServers()
    {
      return maxServers;
    }

    /// <summary>
    /// Gets the length of time that we will reserve a server for them.  Seems to be within port Controller configuration
    /// </summary>
    /// <returns>Length of time</returns>
    public int GetReserveTime()
    {
      return reserveTime;
    }
  }
}

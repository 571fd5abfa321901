using System;
using System.Linq;
using System.Windows.Forms;

namespace Winx
{
  /// <summary>
  /// Runs make or make clean through cmd.exe in the background and streams the output into the
  /// given control, which is cast to TextBox.
  /// </summary>
  class Compiler
  {
    // Make commands
    private const string make = "make";
    private const string makeClean = "make clean";
    /// <summary>
    /// The literal text "%PATH%" is placed in the command line, and cmd.exe expands it when the
    /// process runs, so the existing PATH comes after the entries placed in front of it.
    /// </summary>
    private const string winPath = "%PATH%";

    // Environment path to be used
    private string envPath;

    // Source path to be compiled
    private string srcPath;

    private Control uiOutput;
    
    public Compiler()
    {

    }

    /// <summary>
    /// Compiler constructor
    /// </summary>
    /// <param name="cygBin">Location of the cygwin bin folder</param>
    /// <param name="envPath">Environment path for cygwin</param>
    /// <param name="srcPath">Source path where our source files are located</param>
    /// <param name="txtBox">TextBox of the program</param>
    public Compiler(string cygBin, string envPath, string srcPath, Control txtBox)
    {
      // Order sets search priority. For example cygBin "C:\cyg\bin" and envPath "D:\tools" give
      // "C:\cyg\bin;D:\tools;%PATH%", so tools in the bin folder win.
      string envToSet = cygBin + ";" + envPath + ";" + winPath;

      SetEnvPath(envToSet);
      SetSrcPath(srcPath);
      uiOutput = txtBox;
    }

    /// <summary>
    /// Compiler constructor
    /// </summary>
    /// <param name="cygBin">Location of the cygwin bin folder</param>
    /// <param name="srcPath">Source path where our source files are located</param>
    /// <param name="txtBox">TextBox of the program</param>
    public Compiler(string cygBin, string srcPath, Control txtBox)
    {
      string envToSet = cygBin + ";" + winPath;

      SetEnvPath(envToSet);
      SetSrcPath(srcPath);
      uiOutput = txtBox;
    }

    /// <summary>
    /// Calls the make command from cygwin asynchronously
    /// </summary>
    /// <param name="showOnlyErrors">Whether or not only errors should be displayed</param>
    public void AsyncMake(bool showOnlyErrors)
    {
      AsyncCompile(make, showOnlyErrors);
    }

    /// <summary>
    /// Calls the make clean command from cygwin asynchronously
    /// </summary>
    /// <param name="showOnlyErrors">Whether or not only errors should be displayed</param>
    public void AsyncMakeClean(bool showOnlyErrors)
    {
      AsyncCompile(makeClean, showOnlyErrors);
    }

    /// <summary>
    /// Helper function for calling a utility such as make and make clean
    /// </summary>
    /// <param name="utility">The utility that we are calling</param>
    /// <param name="showOnlyErrors">Whether or not only errors should be displayed</param>
    private void AsyncCompile(string utility, bool showOnlyErrors)
    {
      ProcessCaller p = new ProcessCaller(uiOutput);

      p.FileName = @"cmd.exe";

      // Place where cygwin bin is located
      // Place where our source is located
      p.Arguments = "/c set \"path=" + GetEnvPath()
                    + "\"&& cd /d \"" + GetSrcPath() + "\" && " + utility;
                    
      // Method to call when there is console output that has been received.
      p.StdErrReceived += new DataReceivedHandler(writeStreamInfo);

      // Check if only errors are to be shown.
      if (!showOnlyErrors)
      {
        // Without this subscription stdout is dropped, so only stderr lines reach the control.
        p.StdOutReceived += new DataReceivedHandler(writeStreamInfo);
      }

      // Method to call when completed
      p.Completed += new EventHandler(processCompletedOrCanceled);

      // Method to call if cancelled
      p.Cancelled += new EventHandler(processCompletedOrCanceled);

      // Start returns at once; output and completion arrive through the events after this.
      p.Start();
    }

    /// <summary>
    /// Callback for when console output of the process has been received.
    /// </summary>
    /// <param name="sender">Sender object of event.</param>
    /// <param name="e">Received output</param>
    private void writeStreamInfo(object sender, DataReceivedEventArgs e)
    {
      ((TextBox)uiOutput).AppendText(e.Text + Environment.NewLine);
    }
    
    /// <summary>
    /// Event method called when process completes
    /// </summary>
    /// <param name="sender">Forms sender</param>
    /// <param name="e">Event Arguement</param>
    private void processCompletedOrCanceled(object sender, EventArgs e)
    {
       ((TextBox)uiOutput).AppendText(Environment.NewLine +
                   "*** Compiler Operation Completed ***" + Environment.NewLine);
    }

    /// <summary>
    /// Sets the environment path
    /// </summary>
    /// <param name="envPath">New environ ment path</param>
    public void SetEnvPath(string envPath)
    {
      this.envPath = envPath;
    }

    /// <summary>
    /// Sets the source path
    /// </summary>
    /// <param name="srcPath">New source path</param>
    public void SetSrcPath(string srcPath)
    {
      this.srcPath = srcPath;
    }

    /// <summary>
    /// Gets the environment path
    /// </summary>
    /// <returns>Environment path</returns>
    public string GetEnvPath()
    {
      return envPath;
    }

    /// <summary>
    /// Gets the source path
    /// </summary>
    /// <returns>Source path</returns>
    public string GetSrcPath()
    {
      return srcPath;
    }
  }
}

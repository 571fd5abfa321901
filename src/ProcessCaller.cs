using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Winx
{
  /// <summary>
  /// Runs a process in the background with stdout and stderr redirected, and raises an event for
  /// each line of output, then Completed, on the thread of the control that it reports to.
  /// </summary>
  public class ProcessCaller
  {
    private ISynchronizeInvoke target;

    public string FileName;
    public string Arguments;

    public event DataReceivedHandler StdOutReceived;
    public event DataReceivedHandler StdErrReceived;
    public event EventHandler Completed;
    /// <summary>
    /// Raised in place of Completed when the process could not be started.
    /// </summary>
    public event EventHandler Cancelled;

    public ProcessCaller(ISynchronizeInvoke target)
    {
      this.target = target;
    }

    /// <summary>
    /// Returns at once; the process runs on a background thread.
    /// </summary>
    public void Start()
    {
      Thread worker = new Thread(Run);
      worker.IsBackground = true;
      worker.Start();
    }

    private void Run()
    {
      Process process = new Process();
      process.StartInfo.FileName = FileName;
      process.StartInfo.Arguments = Arguments;
      process.StartInfo.UseShellExecute = false;
      process.StartInfo.CreateNoWindow = true;
      process.StartInfo.RedirectStandardOutput = true;
      process.StartInfo.RedirectStandardError = true;
      try
      {
        process.Start();
      }
      catch (Exception)
      {
        Raise(Cancelled, EventArgs.Empty);
        return;
      }

      Thread errReader = new Thread(() => ReadLines(process.StandardError, StdErrReceived));
      errReader.Start();
      ReadLines(process.StandardOutput, StdOutReceived);
      errReader.Join();
      process.WaitForExit();
      process.Close();
      Raise(Completed, EventArgs.Empty);
    }

    private void ReadLines(StreamReader reader, DataReceivedHandler handler)
    {
      string line;
      while ((line = reader.ReadLine()) != null)
      {
        if (handler != null)
          target.Invoke(handler, new object[] { this, new DataReceivedEventArgs(line) });
      }
    }

    private void Raise(EventHandler handler, EventArgs e)
    {
      if (handler != null)
        target.Invoke(handler, new object[] { this, e });
    }
  }
}

using System;

namespace Winx
{
	/// <summary>
	/// Winx Xinu DataReceivedEventArgs
	/// </summary>
	public class DataReceivedEventArgs : EventArgs 
	{
		/// <summary>
		/// Public field, so handlers may reassign the received text.
		/// </summary>
		public string Text;         
		public DataReceivedEventArgs(string text) 
		{
			Text = text;
		}  
	}

	/// <summary>
	/// Exception thrown when trying to start a second asynchronous
	/// operation before the first has concluded
	/// </summary>
	public class AlreadyRunningException : ApplicationException 
	{
		/// <summary>
		/// The message is fixed, so callers cannot supply their own.
		/// </summary>
		public AlreadyRunningException() : 
				base("Asynchronous operation already running") {}
	}

}

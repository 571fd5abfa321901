/*
 * Defines two delegate types: a sender-plus-DataReceivedEventArgs event handler, and a callback
 * taking an IAsyncResult.
 */
using System;

namespace Winx {
   public delegate void DataReceivedHandler (object sender , DataReceivedEventArgs e);
   public delegate void outputReceive(IAsyncResult iar);
}

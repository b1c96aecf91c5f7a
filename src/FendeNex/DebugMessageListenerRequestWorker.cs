using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace FendeNex
{
  /// <summary>
  /// Provides a request worker to listen to data that goes through the interface to the device.
  /// </summary>
  internal class DebugMessageListenerRequestWorker : RequestWorker
  {
    /// <summary>
    /// Initializes a new instance of the DebugMessageListenerRequestWorker class.
    /// </summary>
    /// <param name="newCallback">Reference to a ProgressChangeEventHandler to be used to communicate with the caller.</param>
    public DebugMessageListenerRequestWorker(System.ComponentModel.ProgressChangedEventHandler newCallback) 
      : base(0x01, newCallback)
    {
      // The constructor does not start the worker, so the caller has to start listening.
      Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Tick);
    }

    /// <summary>
    /// Provides the logic for the back ground worker.
    /// </summary>
    /// <param name="sender">Specifies the object that rose the event.</param>
    /// <param name="e">Specifies a DoWorkEventArgs instance that holds the event data.</param>
    private void Tick(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      while (IsBusy)
      {
        //
        // Process the next availalbe message. No linq here, because
        // of performance reasons.
        //
        int messageIndex;

        if (Protocol.HasReadyMessage(out messageIndex))
        {
          switch (Protocol.GetCodeOfOperation(messageIndex))
          {
            // Only code 0xFFFE is logged. Its data goes out as a timestamped hyphen-separated hex
            // string under progress code 100052, and all other messages are consumed and dropped.
            case CodesOfOperation.DEBUG_MESSAGE:
              Worker.ReportProgress(RequestEvents.REQUEST_EVENT_UTILITY_ADD_TO_CONSOLE, "[" + DateTime.Now.ToString() + "]: " + BitConverter.ToString(Protocol.GetData(messageIndex)));
              break;
              
            default:
              break;
          }

          Protocol.ReleaseInstance(messageIndex);
        }
        else
        {
          // Pause only when nothing is ready: one message a pass must keep up with the frames.
          System.Threading.Thread.Sleep(10);
        }
      }
    }
  }
}

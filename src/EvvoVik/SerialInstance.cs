/*
 * Wraps a serial port in a background worker that opens the port, polls it every 10 milliseconds
 * and passes results to one ProgressChanged handler. The codes in Events travel as the progress
 * percentage: an error carries the exception message, received data carries a new byte array, and
 * started and stopped carry nothing. Polling runs until Close closes the port, while Send writes
 * from the caller's thread.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Threading;
using System.Timers;


namespace EvvoVik
{
    public class SerialInstance
    {
        public class Events
        {
            /// <summary>
            /// The handler tells events apart by ProgressPercentage, which carries one of these
            /// codes.
            /// </summary>
            public const int    SERIAL_EVENT_ERROR         = -1;
            public const int    SERIAL_EVENT_STARTED       = 0;
            public const int    SERIAL_EVNET_STOPPED       = 1;
            public const int    SERIAL_EVENT_DATA_RECEIVED = 2;
        }

        private const Handshake DEFAULT_HANDSHAKE = Handshake.None;
        private const Parity    DEFAULT_PARITY = Parity.None;
        private const StopBits  DEFAULT_STOPBITS = StopBits.One;
        private const int       DEFAULT_BAUDRATE = 115200;              
        private const int       DEFAULT_DATA_BITS = 8;

        private BackgroundWorker worker;
        private SerialPort serialPort;

        public bool IsOpen => (serialPort.IsOpen);

        // ====================================================================================
        // Constructor
        // ====================================================================================
        public SerialInstance(string newPortName, ProgressChangedEventHandler newCallback, int newBaudRate = DEFAULT_BAUDRATE, Parity newParity = DEFAULT_PARITY, int newDataBits = DEFAULT_DATA_BITS, Handshake newHandshake = DEFAULT_HANDSHAKE, StopBits newStopBits = DEFAULT_STOPBITS)
        {
            // Configure Serial Port
            //----------------------
            serialPort = new SerialPort(newPortName, newBaudRate, newParity, newDataBits, newStopBits);
            serialPort.Handshake = newHandshake;
            serialPort.ReadBufferSize = 2;
            serialPort.DtrEnable = true;

            // Configure Worker
            //-----------------
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress        = true;         // can report progress
            worker.WorkerSupportsCancellation   = true;         // is cancelable                

            worker.DoWork 				        += Tick;
            // The handler is attached before RunWorkerAsync, so the started or error event raised
            // at open is not missed.
            worker.ProgressChanged 		        += newCallback;

            // The worker starts at once, so the port is opened, or its error reported, as soon as
            // the object is built.
            worker.RunWorkerAsync();
        }
        // ====================================================================================
        // Opens the serial port and keeps the worker alive while the port is open
        // ====================================================================================
        private void Tick(object sender, DoWorkEventArgs e)
        {
            try
            {
                serialPort.Open();
            }
            catch (Exception ex)
            {
                // If the port cannot be opened, the worker reports the message and ends without a
                // stopped event.
                worker.ReportProgress(Events.SERIAL_EVENT_ERROR, ex.Message);
                return;
            }

            worker.ReportProgress(Events.SERIAL_EVENT_STARTED);

            while (serialPort.IsOpen)
            {
                try
                {
                    // Only exceptions raised once the port is closed are swallowed; any other
                    // exception leaves Tick without a stopped event.
                    DataReceived(null, null);
                }
                catch (Exception) when (!serialPort.IsOpen)
                {
                    // Close() came between the check and the read
                }

                // The 10 ms pause sets how often the port is polled and keeps the loop from
                // spinning.
                Thread.Sleep(10);
            }

            worker.ReportProgress(Events.SERIAL_EVNET_STOPPED);
        }
        // ====================================================================================
        // Serial port is readout on every poll of the worker
        // ====================================================================================
        private void DataReceived(object Sender, SerialDataReceivedEventArgs EventArgs)
        {
            int ByteCount = serialPort.BytesToRead;
            byte[] ReceivedByteArray = new byte[ByteCount];

            // Nothing is reported when no bytes are waiting, so the handler only ever sees
            // non-empty arrays.
            if (ByteCount != 0)
            {
                serialPort.Read(ReceivedByteArray, 0, ByteCount);
                worker.ReportProgress(Events.SERIAL_EVENT_DATA_RECEIVED, ReceivedByteArray);
            }
        }
        public void Send(byte[] data)
        {
            // The write runs on the caller's thread, while reads run on the worker.
            serialPort.Write(data, 0, data.Length);
        }

        public void Close()
        {
            serialPort.Close();
        }
    }
}

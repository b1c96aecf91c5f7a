using EvvoVik;
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Timers;

namespace FendeNex
{
    /// <summary>
    /// Common base for requests. It owns a BackgroundWorker for the request loop, a
    /// CommunicationProtocol for framing, and a one-second timer that counts down the state
    /// timeout.
    /// </summary>
    public class RequestWorker
    {
        private BackgroundWorker worker;
        private CommunicationProtocol protocol;

        private readonly Timer timer;

        private bool isBusy;
        private int retryAttempts;

        private int state;
        private uint timeoutCounter;
        private uint timeoutTime;


        /// <summary>
        /// Worker read-only property 
        /// </summary>
        public BackgroundWorker Worker
        {
            get { return worker; }
        }


        /// <summary>
        /// Protocol read-only property
        /// </summary>
        public CommunicationProtocol Protocol
        {
            get { return protocol; }
        }


        /// <summary>
        /// State read-only property
        /// </summary>
        public int State
        {
            get { return state; }
        }


        /// <summary>
        /// IsTimedOut read-only property (automatically updated by 1 second timer)
        /// </summary>
        public bool IsTimedOut
        {
            // Also true when no timeout is running, because a timeout of 0 starts the counter at
            // zero.
            get { return timeoutCounter == 0; }
        }

        /// <summary>
        /// IsBusy read-only property
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
        }


        /// <summary>
        /// RequestWorker class constructor, should not be called directly
        /// </summary>
        public RequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback)
        {
            isBusy = true;

            retryAttempts = newRetryAttempts;
            state = 0;
            timeoutCounter = 0;
            timeoutTime = 0;


            protocol = new CommunicationProtocol(3, 600);

            // ONE SECOND TIMER, OPERATES ASYNCHRONOUSLY

            timer = new Timer();
            timer.Interval = 1000; // [ms]
            timer.Start();
            // Elapsed is raised on a thread-pool thread, so timeoutCounter is decremented while
            // the worker loop is running.
            timer.Elapsed += TimerTick;

            // REQUEST WORKER 

            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;

            // ASSIGNING THE OUTBOUND CALLBACKS

            worker.ProgressChanged += newCallback;
            // Disposes the worker once DoWork returns, which happens after Dispose clears IsBusy.
            worker.RunWorkerCompleted += WorkerDone;
        }


        /// <summary>
        /// Handler for the completion of a asynchronous task
        /// </summary>
        private void WorkerDone(object sender, RunWorkerCompletedEventArgs e)
        {
            worker.Dispose();
        }


        /// <summary>
        /// Handler for 1 second timer
        /// </summary>
        private void TimerTick(object sender, ElapsedEventArgs e)
        {
            // The counter stops at zero and never wraps below it.
            if (timeoutCounter != 0)
            {
                timeoutCounter--;
            }
        }


        /// <summary>
        /// State changer
        /// </summary>
        public void ChangeState(int state, uint timeout)
        {
            // The timeout counts one-second timer ticks; a value of 0 makes IsTimedOut true at
            // once.
            this.state = state;

            timeoutTime = timeout;
            timeoutCounter = timeoutTime;
        }


        /// <summary>
        /// Encryption service for all messages with codes of operation FCB, EAA, WP and GTA
        /// </summary>
        public byte[] CreateEncryptedMessage(byte[] sessionKey, byte[] verificationValue, int codeOfOperation, byte[] data)
        {
            // Null data is treated as empty.
            int length = data != null ? data.Length : 0;

            // Pads the verification value plus the data up to a multiple of 16. For example, 20
            // bytes get 12 pad bytes, and 32 bytes get none.
            byte[] pad = new byte[(verificationValue.Length + length) % 16 != 0 ?
                16 - (verificationValue.Length + length) % 16 : 0];

            byte[] body = new byte[verificationValue.Length + length + pad.Length];

            // PAD

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                // The pad bytes are random rather than zero.
                random.GetBytes(pad);
            }

            // CREATE BODY

            verificationValue.CopyTo(body, 0);


            if (length != 0)
            {
                data.CopyTo(body, verificationValue.Length);
            }

            if (pad.Length != 0)
            {
                pad.CopyTo(body, verificationValue.Length + length);
            }


            // ENCRYPT BODY

            Aes aes = new AesManaged();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Key = sessionKey;

            aes.IV = new byte[16]; // UNUSED

            // The body length is always a multiple of 16, so every block passed to TransformBlock
            // is whole.
            for (int i = 0; i < body.Length; i += 16)
            {
                aes.CreateEncryptor().TransformBlock(body, i, 16, body, i);
            }

            aes.Dispose();

            return Protocol.CreateMessage(codeOfOperation, body);
        }


        /// <summary>
        /// Improved request worker disposal
        /// </summary>
        public void Dispose()
        {
            // Ends the Tick loops, which test IsBusy on every pass.
            isBusy = false;
            timer.Stop();
            timer.Dispose();
        }


        /// <summary>
        /// Callback for processing a new data
        /// </summary>
        public virtual void ProcessReceivedData(byte[] newData)
        {
            foreach (byte value in newData)
            {
                protocol.ProcessInput(value);
            }
        }


        /// <summary>
        /// Resetting the request operation after exceeding the waiting-for-response timeout
        /// </summary>
        public bool ResetRequest(bool retry)
        {
            if (retry)
            {
                // The counter is decremented first. With a starting count N of 1 or more, the
                // request is sent N times in total, so a count of 1 means no resend.
                if (--retryAttempts != 0)
                {
                    timeoutCounter = timeoutTime;
                    // State 0 is the send state in both subclasses, so the request goes out again
                    // on the next pass.
                    state = 0;

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Change timeout time and reset it
        /// </summary>
        public void ResetTimer(uint timeout)
        {
            timeoutTime = timeout;
            timeoutCounter = timeoutTime;
        }
    }
}

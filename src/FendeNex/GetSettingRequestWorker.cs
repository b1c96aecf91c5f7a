using System.ComponentModel;
using System.Threading;

namespace FendeNex
{
    /// <summary>
    /// Base for reading a single setting. It sends GET_SETTING with one index byte, then waits for
    /// PROV_SETTING or NACK, resending on timeout while retries remain.
    /// </summary>
    class GetSettingRequestWorker : RequestWorker
    {
        private static class States
        {
            public const int SEND_REQUEST = 0;
            public const int WAIT_RESPONSE = 1;
            public const int REQUEST_FINISHED = 2;
        }

        public enum GetSettingRequestResults
        {
            RESPONSE_RECEIVED,
            REQUEST_REJECTED,
            REQUEST_TIMEDOUT
        }

        public byte settingIndex;


        /// <summary>
        /// SettingIndex property
        /// </summary>
        public byte SettingIndex
        {
            set { settingIndex = value; }
        }


        /// <summary>
        /// GetSettingRequestWorker class constructor, should not be called directly 
        /// </summary>
        /// <param name="newRetryAttempts">Retry attempt counter</param>
        /// <param name="newCallback">Callback for receiving progress</param>
        public GetSettingRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback) : base (newRetryAttempts, newCallback)
        {
            settingIndex = 0;

            // Subclasses call RunWorkerAsync only after assigning SettingIndex. Starting the
            // worker here would send the initial index 0.
            Worker.DoWork += Tick;
        }


        /// <summary>
        /// Improved query operation algorithm
        /// </summary>
        private  void Tick(object sender, DoWorkEventArgs e)
        {
            while (IsBusy)
            {
                // RESPONSES RECEPTION

                if (Protocol.HasReadyMessage(out int messageIndex))
                {
                    int codeOfOperation = Protocol.GetCodeOfOperation(messageIndex);

                    // NACK

                    if (codeOfOperation == CodesOfOperation.NACK)
                    {
                        // A NACK ends the request in any state; its data is not compared with the
                        // setting index.
                        ResultCallback(GetSettingRequestResults.REQUEST_REJECTED, null);
                        ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                    }

                    // PROV_SETTING RESPONSE

                    else if (codeOfOperation == CodesOfOperation.PROV_SETTING)
                    {
                        byte[] responseData = Protocol.GetData(messageIndex);  // GET THE RESPONSE DATA IF PERSENT 

                        // When ResultCallback returns false for a non-matching reply, the state is
                        // left unchanged and waiting continues.
                        if (responseData != null && ResultCallback(GetSettingRequestResults.RESPONSE_RECEIVED, responseData))
                        {
                            ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                        }
                    }

                    // Every ready message is released, handled or not, so messages with other
                    // codes are simply dropped.
                    Protocol.ReleaseInstance(messageIndex);  // OMISSION OF THE CONTROL OF THIS OPERATION
                }


                // STATE MACHINE 

                switch (State)
                {
                    // GET_SETTING REQUEST 

                    case States.SEND_REQUEST:

                        byte[] request = Protocol.CreateMessage(CodesOfOperation.GET_SETTING, new byte[] { settingIndex });  // CREATE A REQUEST MESSAGE

                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL, request);  // SEND THE MESSAGE

                        // This is 10 ticks of the one-second timer, so about ten seconds pass
                        // before a retry.
                        ChangeState(States.WAIT_RESPONSE, 10);

                        break;

                    case States.WAIT_RESPONSE:

                        // While retries remain, ResetRequest returns the worker to SEND_REQUEST
                        // and the request is resent. The timeout is reported only once retries run
                        // out.
                        if (IsTimedOut && !ResetRequest(true))
                        {
                            ResultCallback(GetSettingRequestResults.REQUEST_TIMEDOUT, null);
                            ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                        }

                        break;

                    case States.REQUEST_FINISHED:

                        // Clears IsBusy, which ends this loop after the current pass.
                        Dispose();

                        break;
                }

                // Polling interval for both received messages and state changes.
                Thread.Sleep(10);
            }
        }



        /// <summary>
        /// Function to press the results of the GET_SETTING request
        /// </summary>
        public virtual bool ResultCallback(GetSettingRequestResults result, byte[] receivedData)
        {
            // By default every result is treated as unhandled. Subclasses return true once the
            // request is complete.
            return false;
        }
    }
}

using System;
using System.ComponentModel;
using System.Threading;

namespace FendeNex
{
    /// <summary>
    /// Sends SET_SETTINGS with RequestData, then waits up to 30 timer ticks for an ACK or NACK that
    /// names SET_SETTINGS. On timeout it resends while retries remain.
    /// </summary>
    class SetRequestWorker : RequestWorker
    {
        private static class States
        {
            public const int SEND_REQUEST = 0;
            public const int WAIT_RESPONSE = 1;
            public const int REQUEST_FINISHED = 2;
        }

        public enum EncryptableRequestResults
        {
            RESPONSE_RECEIVED,
            REQUEST_REJECTED,
            REQUEST_TIMEDOUT
        }

        private byte[] requestData;
        private int requestIndex;


        /// <summary>
        /// RequestData property
        /// </summary>
        public byte[] RequestData
        {
            get { return requestData; }
            set { requestData = value; }
        }

        /// <summary>
        /// RequestIndex property
        /// </summary>
        public int RequestIndex
        {
            set { requestIndex = value; }
        }


        /// <summary>
        /// SetRequestWorker class constructor, should not be called directly 
        /// </summary>
        /// <param name="newRetryAttempts">Retry attempt counter</param>
        /// <param name="newCallback">Callback for receiving progress</param>
        public SetRequestWorker(int newRetryAttempts, ProgressChangedEventHandler newCallback) : base(newRetryAttempts, newCallback)
        {
            // RequestData must be assigned before the worker starts, because the first pass of
            // Tick sends it.
            requestData = null;

            Worker.DoWork += Tick;
        }


        /// <summary>
        /// Improved query operation algorithm
        /// </summary>
        private void Tick(object sender, DoWorkEventArgs e)
        {
            while (IsBusy)
            {
                // RESPONSES RECEPTION

                if (Protocol.HasReadyMessage(out int messageIndex))
                {
                    int codeOfOperation = Protocol.GetCodeOfOperation(messageIndex);

                    // ACK

                    if (codeOfOperation == CodesOfOperation.ACK)
                    {
                        // Replies are accepted only while waiting, so an ACK that arrives after
                        // the request has finished is dropped.
                        if (State == States.WAIT_RESPONSE)  // IF THIS IS THE RESPONSE TO THE REQUEST
                        {
                            byte[] receivedData = Protocol.GetData(messageIndex);  // GET THE RESPONSE DATA IF PERSENT 

                            // The ACK data is the two-byte code of the acknowledged operation,
                            // read by BitConverter in the machine's byte order. An ACK for any
                            // other operation is ignored.
                            if (receivedData != null && receivedData.Length == 2 && CodesOfOperation.SET_SETTINGS == BitConverter.ToUInt16(receivedData, 0))
                            {
                                ResultCallback(EncryptableRequestResults.RESPONSE_RECEIVED);

                                ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                            }
                        }
                    }
                    else if (codeOfOperation == CodesOfOperation.NACK)
                    {
                        if (State == States.WAIT_RESPONSE)  // IF THIS IS THE RESPONSE TO THE REQUEST
                        {
                            byte[] receivedData = Protocol.GetData(messageIndex);  // GET THE RESPONSE DATA IF PERSENT 

                            // The same check applies to NACK: only a rejection that names
                            // SET_SETTINGS ends the request.
                            if (receivedData != null && receivedData.Length == 2)
                            {
                                if (CodesOfOperation.SET_SETTINGS == BitConverter.ToUInt16(receivedData, 0))
                                {
                                    ResultCallback(EncryptableRequestResults.REQUEST_REJECTED);

                                    ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                                }
                            }
                        }
                    }

                    // Every ready message is released, handled or not, so unmatched replies are
                    // discarded.
                    Protocol.ReleaseInstance(messageIndex);  // OMISSION OF THE CONTROL OF THIS OPERATION
                }


                // SENDING REQUESTS

                switch (State)
                {
                    // SET_SETTINGS REQUEST

                    case States.SEND_REQUEST:

                        byte[] request = Protocol.CreateMessage(CodesOfOperation.SET_SETTINGS, requestData);

                        Worker.ReportProgress(RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL, request);  // SEND THE MESSAGE

                        // This is 30 one-second ticks, a longer wait than the 10 ticks used for
                        // setting reads.
                        ChangeState(States.WAIT_RESPONSE, 30); // CHANGE THE SEND_REQUEST STATE TIMEOUT VALUE 

                        break;

                    case States.WAIT_RESPONSE:

                        // While retries remain, ResetRequest returns the worker to SEND_REQUEST.
                        // The timeout is reported only once retries run out.
                        if (IsTimedOut && !ResetRequest(true))
                        {
                            ResultCallback(EncryptableRequestResults.REQUEST_TIMEDOUT);

                            ChangeState(States.REQUEST_FINISHED, 0);  // CLOSE THE REQUEST OPERATION
                        }

                        break;

                    case States.REQUEST_FINISHED:

                        // Clears IsBusy, which ends this loop after the current pass.
                        Dispose();
                        break;
                }

                Thread.Sleep(10);
            }
        }


        /// <summary>
        /// Function to press the results of the SET request
        /// </summary>
        public virtual void ResultCallback(EncryptableRequestResults result)
        {
        }
    }
}

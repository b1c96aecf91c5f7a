using System;
using System.Collections.Generic;
using System.Linq;

namespace EvvoVik
{
    // State machine to detect if a message has been received in the right format
    public class CommunicationProtocol
    {
        /// <summary>
        /// The states follow the frame layout: SOF, COP and DLEN little-endian, DLEN data bytes,
        /// CRC-8, EOF.
        /// </summary>
        public enum ProcessingState
        {
            PROCESSING_STATE_IDLE,
            PROCESSING_STATE_SOF,
            PROCESSING_STATE_COP_LSB,
            PROCESSING_STATE_COP_MSB,
            PROCESSING_STATE_DLEN_LSB,
            PROCESSING_STATE_DLEN_MSB,
            PROCESSING_STATE_DATA,
            PROCESSING_STATE_DCRC,
            PROCESSING_STATE_EOF,
            PROCESSING_STATE_RECEIVED
        }

        // Message Instance (amount depends on Message Instance Count)
        private class MessageInstance
        {
            private ProcessingState processingState;
            private byte[] buffer;
            private int count;
            private int length;
            private int receivedCop;
            private int receivedDlen;
            private int receivedDcrc;

            public ProcessingState ProcessingState { get => processingState; set => processingState = value; }
            public byte[] Buffer { get => buffer; set => buffer = value; }
            public int Count { get => count; set => count = value; }
            public int Length { get => length; set => length = value; }
            public int ReceivedCop { get => receivedCop; set => receivedCop = value; }
            public int ReceivedDlen { get => receivedDlen; set => receivedDlen = value; }
            public int ReceivedDcrc { get => receivedDcrc; set => receivedDcrc = value; }
            /// <summary>
            /// A received instance stays busy until it is released, so Take skips it and it is
            /// still fed bytes.
            /// </summary>
            public bool hasReceivedMessage => ProcessingState == ProcessingState.PROCESSING_STATE_RECEIVED;
            public bool IsBusy => (ProcessingState != ProcessingState.PROCESSING_STATE_IDLE);              // instance is busy if it is not in the idle state



            //--Constructor-------
            public MessageInstance(int MessageLength)
            {
                Length = MessageLength;
                buffer = new byte[Length];
                Count = 0;
                ProcessingState = ProcessingState.PROCESSING_STATE_IDLE;
            }

            /// <summary>
            /// Resetting Count makes a reused instance write from index 0 again.
            /// </summary>
            public void Take()      // Mark the instance as busy
            {
                Count = 0;
                ProcessingState = ProcessingState.PROCESSING_STATE_SOF;
            }

            public void Release()   // Mark the instance as ready for use
            {
                Count = 0;
                ProcessingState = ProcessingState.PROCESSING_STATE_IDLE;
            }
        }

        private const int   DEFAULT_MAX_MESSAGE_LENGTH =        600;        // The maximum length of message one message frame can have
        private const int   DEFAULT_MESSAGE_INSTANCE_COUNT =    3;          // The amount of message processing units in the state machine
        private const int   START_OF_FRAME =                    0x42;
        private const int   END_OF_FRAME =                      0x71;
        private const int   HEADER_SIZE =                       5;          //--SOF + COP (2 bytes) + DLEN (2 bytes)

        private MessageInstance[] messageInstances;                         // Stores the list of message instances
        private int maxMessageLength;                                       // Maximum length of of the message frame
        private int messageInstanceCount;                                   // Tell the amount of message instances

        public int MaxMessageLength { get => maxMessageLength; set => maxMessageLength = value; }   // the maximum amount of bytes a package can have

        //=============================================================================
        // One byte gets processed through the state machine
        //=============================================================================
        private void Process(MessageInstance instance, byte newByte)
        {
            // at the end of the buffer the program will release
            if (instance.Count >= instance.Length)
            {
                instance.Release();
            }

            // The byte is stored before the switch so each state reads it from Buffer[Count] and
            // the CRC range includes it.
            instance.Buffer[instance.Count] = newByte;

            switch (instance.ProcessingState)
            {
                case ProcessingState.PROCESSING_STATE_SOF:
                    if (instance.Buffer[instance.Count] == START_OF_FRAME)
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_COP_LSB;
                    }
                    else
                    {
                        instance.Release();
                    }
                    break;
                case ProcessingState.PROCESSING_STATE_COP_LSB:
                    instance.ReceivedCop = instance.Buffer[instance.Count];
                    instance.ProcessingState = ProcessingState.PROCESSING_STATE_COP_MSB;
                    break;
                case ProcessingState.PROCESSING_STATE_COP_MSB:
                    instance.ReceivedCop |= instance.Buffer[instance.Count] << 8;
                    instance.ProcessingState = ProcessingState.PROCESSING_STATE_DLEN_LSB;
                    break;
                case ProcessingState.PROCESSING_STATE_DLEN_LSB:
                    instance.ReceivedDlen = instance.Buffer[instance.Count];
                    instance.ProcessingState = ProcessingState.PROCESSING_STATE_DLEN_MSB;

                    break;
                case ProcessingState.PROCESSING_STATE_DLEN_MSB:
                    instance.ReceivedDlen |= instance.Buffer[instance.Count] << 8;

                    // check if data is available
                    if (instance.ReceivedDlen != 0)
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_DATA;
                    }
                    else
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_DCRC;
                    }

                    break;
                case ProcessingState.PROCESSING_STATE_DATA:
                    // Count is the index of the byte just stored. The header takes indices 0 to 4,
                    // so the last data byte sits at DLEN + 4. With DLEN 3 the data is at 5, 6 and
                    // 7, and the switch to DCRC happens at Count 7.
                    if (instance.Count >= (instance.ReceivedDlen + HEADER_SIZE - 1))
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_DCRC;
                    }
                    break;
                case ProcessingState.PROCESSING_STATE_DCRC:
                    //--Check DCRC-----------
                    instance.ReceivedDcrc = instance.Buffer[instance.Count];

                    // The CRC covers SOF, COP, DLEN and data, which is DLEN + 5 bytes. It stops
                    // before the CRC byte itself at index DLEN + 5, and this range must match what
                    // CreateMessage feeds to Crc8.
                    Crc8 NewCrc = new Crc8(instance.Buffer, instance.ReceivedDlen + HEADER_SIZE);

                    if (instance.ReceivedDcrc == NewCrc.Value)
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_EOF;
                    }
                    else
                    {
                        // If crc is wrong then message instance is released and fails without generating a valid message
                        instance.Release();
                    }
                    break;
                case ProcessingState.PROCESSING_STATE_EOF:
                    if (instance.Buffer[instance.Count] == END_OF_FRAME)
                    {
                        instance.ProcessingState = ProcessingState.PROCESSING_STATE_RECEIVED;
                    }
                    else
                    {
                        // If eof byte can not be found then message instance is released and fails without generating a valid message
                        instance.Release();
                    }
                    // DataPacket is complete
                    break;
                case ProcessingState.PROCESSING_STATE_IDLE:
                    // Nothing to do in the idle state
                    break;
                case ProcessingState.PROCESSING_STATE_RECEIVED:
                    // Nothing to do while processing all message is in received state
                    break;
                default:
                    break;
            }

            instance.Count++;
        }

        //=============================================================================
        // Public function for every incoming byte
        //=============================================================================
        public void ProcessInput(byte newByte)
        {
            // Only an SOF byte claims a free instance, the lowest-indexed idle one. If all
            // instances are busy, that frame start is not tracked. The same byte then passes
            // through the loop below, so the new instance checks it in its SOF state.
            if (newByte == START_OF_FRAME)
            {
                for (int i = 0; i < messageInstanceCount; i++)
                {
                    if (messageInstances[i].IsBusy == false)
                    {
                        messageInstances[i].Take();             // Mark processing instance as busy and allow writing process
                        break;
                    }
                }
            }

            // Every busy instance sees every byte, so an SOF value inside a payload starts a
            // parallel candidate parse. Candidates that fail the CRC or EOF check release
            // themselves.
            for (int i = 0; i < messageInstanceCount; i++)
            {
                if (messageInstances[i].IsBusy)
                {
                    Process(messageInstances[i], newByte);
                }
            }
        }

        // ===========================================================
        // Creates a byte message that can be sent to the controller
        // ===========================================================
        public byte[] CreateMessage(int codeOfOperation, byte[] data)
        {
            // The frame is SOF, COP little-endian, DLEN little-endian, data, a CRC-8 over
            // everything before it, then EOF. For example, COP 0x0102 with one data byte 0xAA
            // gives 42 02 01 01 00 AA, then the CRC, then 71.
            List<byte> outgoingMessage = new List<byte>();

            outgoingMessage.Add(START_OF_FRAME);
            // Only the low 16 bits of codeOfOperation and of the data length are written.
            outgoingMessage.Add((byte)(codeOfOperation & 0xff));           // COP (LSB)
            outgoingMessage.Add((byte)((codeOfOperation >> 8) & 0xff));    // COP (MSB)

            // A null data array is sent as DLEN 0 with no data bytes.
            if (data != null)
            {
                outgoingMessage.Add((byte)(data.Length & 0xff));        // DLEN (LSB)
                outgoingMessage.Add((byte)((data.Length >> 8) & 0xff)); // DLEN (MSB)
            }
            else
            {
                outgoingMessage.Add(0);        // DLEN (LSB)
                outgoingMessage.Add(0);        // DLEN (MSB)
            }

            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    outgoingMessage.Add(data[i]);            // add all data bytes
                }
            }

            // The CRC is computed over the list so far, from SOF through the last data byte, which
            // matches the receiver's DLEN + HEADER_SIZE range.
            Crc8 outgoingCrc = new Crc8(outgoingMessage.ToArray(), outgoingMessage.Count);

            outgoingMessage.Add(outgoingCrc.Value);
            outgoingMessage.Add(END_OF_FRAME);

            return outgoingMessage.ToArray();
        }


        // checks whether a processing unit reports a valid message
        //-----------------------------------------------------------------------------
        public bool HasReadyMessage(out int Index)
        {
            // This returns the lowest-indexed received instance. The caller must call
            // ReleaseInstance after reading it, or that instance stays busy.
            Index = -1;
            for (int i = 0; i < messageInstanceCount; i++)
            {
                if (messageInstances[i].hasReceivedMessage)    // A Message has been received from any message instance
                {
                    Index = i;
                    return true;
                }
            }
            return false;
        }
        //-----------------------------------------------------------------------------
        public int GetCodeOfOperation(int index)
        {
            return messageInstances[index].ReceivedCop;
        }
        //-----------------------------------------------------------------------------
        public int GetDataLength(int index)
        {
            return messageInstances[index].ReceivedDlen;
        }
        public byte[] GetData(int index)
        {
            // This copies DLEN bytes starting after the 5-byte header, so the result does not
            // change when the buffer is reused.
            return messageInstances[index].Buffer.Skip(HEADER_SIZE).Take(messageInstances[index].ReceivedDlen).ToArray();
        }
        public void ReleaseInstance(int Index)
        {
            messageInstances[Index].Release();
        }
        public void ResetProcessing()
        {
            for (int i = 0; i < messageInstanceCount; i++)
            {
                messageInstances[i].Release();
            }
        }
        // ==============================================================
        // Constructor
        // ==============================================================
        public CommunicationProtocol(int newMessageInstanceCount = DEFAULT_MESSAGE_INSTANCE_COUNT, int newMaxMessageLength = DEFAULT_MAX_MESSAGE_LENGTH)
        {
            messageInstanceCount = newMessageInstanceCount;
            // Each instance gets its own buffer of maxMessageLength bytes here. Setting
            // MaxMessageLength later does not resize these buffers.
            messageInstances = new MessageInstance[messageInstanceCount];
            maxMessageLength = newMaxMessageLength;
            for (int i = 0; i < messageInstanceCount; i++)
            {
                messageInstances[i] = new MessageInstance(maxMessageLength);
            }
        }
    }

}

// Stand-in for the water-heater controller, which is a device and is not rebuilt here. It opens
// one end of a pseudo-terminal pair and answers the tool's frames through EvvoVik's own
// CommunicationProtocol: GET_SETTING with PROV_SETTING, SET_SETTINGS with ACK (the values are
// kept while it runs), anything it can't take with NACK. After each request it sends one
// DEBUG_MESSAGE frame with that request's code and data. --locked answers every request with NACK.
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using EvvoVik;
using FendeNex;

namespace ControllerStandIn
{
    class Program
    {
        // Setting indexes 0 to 18; the enables travel as one byte, all others as two (little-endian)
        private static readonly int[] oneByteIndexes = { 4, 5, 6, 10, 12, 13 };

        // Plausible starting values; temperatures and the hysteresis are in tenths of a degree
        private static readonly ushort[] values = { 2000, 80, 1000, 25, 1, 1, 0, 300, 600, 900, 1, 35, 1, 0, 650, 168, 30, 400, 750 };

        private static readonly CommunicationProtocol protocol = new CommunicationProtocol();

        static void Main(string[] args)
        {
            bool locked = args.Contains("--locked");

            using (SerialPort port = new SerialPort(args.First(arg => arg != "--locked"), 115200))
            {
                port.Open();
                Console.WriteLine("Controller stand-in on " + port.PortName + (locked ? ", locked" : ""));

                while (true)
                {
                    while (port.BytesToRead > 0)
                    {
                        protocol.ProcessInput((byte)port.ReadByte());
                    }

                    if (!protocol.HasReadyMessage(out int index))
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    int codeOfOperation = protocol.GetCodeOfOperation(index);
                    byte[] data = protocol.GetData(index);
                    protocol.ReleaseInstance(index);
                    Console.WriteLine(codeOfOperation + ": " + BitConverter.ToString(data));

                    byte[] code = { (byte)(codeOfOperation & 0xff), (byte)(codeOfOperation >> 8) };
                    byte[] answer = locked ? protocol.CreateMessage(CodesOfOperation.NACK, code) : Answer(codeOfOperation, data, code);
                    byte[] debugMessage = protocol.CreateMessage(CodesOfOperation.DEBUG_MESSAGE, code.Concat(data).ToArray());

                    port.Write(answer, 0, answer.Length);
                    port.Write(debugMessage, 0, debugMessage.Length);
                }
            }
        }

        private static int SizeOf(int settingIndex)
        {
            return oneByteIndexes.Contains(settingIndex) ? 1 : 2;
        }

        private static byte[] Answer(int codeOfOperation, byte[] data, byte[] code)
        {
            if (codeOfOperation == CodesOfOperation.GET_SETTING && data.Length == 1 && data[0] < values.Length)
            {
                byte[] value = BitConverter.GetBytes(values[data[0]]).Take(SizeOf(data[0])).ToArray();
                return protocol.CreateMessage(CodesOfOperation.PROV_SETTING, data.Concat(value).ToArray());
            }

            if (codeOfOperation == CodesOfOperation.SET_SETTINGS)
            {
                // Every record is checked before any is stored: an unknown index or a cut record
                // refuses the whole request
                ushort[] newValues = (ushort[])values.Clone();
                for (int i = 0; i < data.Length; i += 1 + SizeOf(data[i]))
                {
                    if (data[i] >= values.Length || i + SizeOf(data[i]) >= data.Length)
                    {
                        return protocol.CreateMessage(CodesOfOperation.NACK, code);
                    }
                    newValues[data[i]] = SizeOf(data[i]) == 1 ? data[i + 1] : BitConverter.ToUInt16(data, i + 1);
                }
                newValues.CopyTo(values, 0);
                return protocol.CreateMessage(CodesOfOperation.ACK, code);
            }

            return protocol.CreateMessage(CodesOfOperation.NACK, code);
        }
    }
}

/*
 * Each test instance has socat link two pseudo-terminals, reachable through symlinks at unique
 * temp paths. SerialInstance opens one end and a plain SerialPort opens the other. The test
 * expects a STARTED event first, then DATA_RECEIVED events for bytes written at the far end. Bytes
 * passed to Send must arrive at the far end, and Close must raise SERIAL_EVNET_STOPPED. Dispose
 * kills socat, which removes both terminals.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using EvvoVik;
using Xunit;

namespace FendeNex.Tests
{
    // Runs SerialInstance over a socat pseudo-terminal pair; the test command preloads
    // stubs/modemlines.so so that DtrEnable works on a pseudo-terminal.
    public class SerialInstanceTests : IDisposable
    {
        /// <summary>
        /// A GUID without dashes makes the link path unique, so test runs never share a terminal.
        /// </summary>
        private readonly string programEnd = Path.Combine(Path.GetTempPath(), "fendenex-test-" + Guid.NewGuid().ToString("N"));
        private readonly string otherEnd;
        private readonly Process socat;

        public SerialInstanceTests()
        {
            otherEnd = programEnd + "-other";
            // raw,echo=0 keeps the terminals from changing or echoing bytes, so the other end
            // reads exactly what was sent.
            socat = Process.Start("socat", $"PTY,link={programEnd},raw,echo=0 PTY,link={otherEnd},raw,echo=0");
            // Polls for both links for up to 100 × 50 ms, that is 5 s, since socat creates them
            // after it starts.
            for (int i = 0; i < 100 && !(File.Exists(programEnd) && File.Exists(otherEnd)); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
        }

        private static byte[] ReadAvailable(SerialPort port, int count)
        {
            // Waits up to 200 × 10 ms, 2 s, for count bytes, then reads whatever arrived, so a
            // short read fails the assert instead of blocking.
            for (int i = 0; i < 200 && port.BytesToRead < count; i++)
            {
                Thread.Sleep(10);
            }
            byte[] data = new byte[port.BytesToRead];
            port.Read(data, 0, data.Length);
            return data;
        }

        [Fact]
        public void OpensReceivesSendsAndCloses()
        {
            BlockingCollection<ProgressChangedEventArgs> events = new BlockingCollection<ProgressChangedEventArgs>();
            SerialInstance instance = new SerialInstance(programEnd, (sender, e) => events.Add(e));

            Assert.True(events.TryTake(out ProgressChangedEventArgs started, 5000));
            Assert.Equal(SerialInstance.Events.SERIAL_EVENT_STARTED, started.ProgressPercentage);

            using (SerialPort other = new SerialPort(otherEnd))
            {
                other.Open();

                other.Write(new byte[] { 0x42, 0x08, 0x00 }, 0, 3);
                byte[] received = new byte[0];
                // The three bytes may come in more than one DATA_RECEIVED event, so the data is
                // joined until all three are in.
                while (received.Length < 3 && events.TryTake(out ProgressChangedEventArgs e, 5000))
                {
                    Assert.Equal(SerialInstance.Events.SERIAL_EVENT_DATA_RECEIVED, e.ProgressPercentage);
                    received = received.Concat((byte[])e.UserState).ToArray();
                }
                Assert.Equal(new byte[] { 0x42, 0x08, 0x00 }, received);

                instance.Send(new byte[] { 0x01, 0x02, 0x71 });
                Assert.Equal(new byte[] { 0x01, 0x02, 0x71 }, ReadAvailable(other, 3));
            }

            instance.Close();
            Assert.True(events.TryTake(out ProgressChangedEventArgs stopped, 5000));
            Assert.Equal(SerialInstance.Events.SERIAL_EVNET_STOPPED, stopped.ProgressPercentage);
        }
    }
}

/*
 * Starts the debug listener's background worker and hands it one buffer holding a PROV_SETTING
 * frame followed by a DEBUG_MESSAGE frame. Only the debug frame may produce an event: an
 * ADD_TO_CONSOLE line whose text is a bracketed prefix, a colon and the frame data as
 * dash-separated hex.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using EvvoVik;
using Xunit;

namespace FendeNex.Tests
{
    public class DebugMessageListenerTests
    {
        [Fact]
        public void DebugFrameBecomesOneHexLineAndOtherFramesAreDropped()
        {
            BlockingCollection<ProgressChangedEventArgs> events = new BlockingCollection<ProgressChangedEventArgs>();
            DebugMessageListenerRequestWorker listener = new DebugMessageListenerRequestWorker((sender, e) => events.Add(e));
            listener.Worker.RunWorkerAsync();

            CommunicationProtocol protocol = new CommunicationProtocol();
            byte[] provSetting = protocol.CreateMessage(CodesOfOperation.PROV_SETTING, new byte[] { 3, 25, 0 });
            byte[] debugMessage = protocol.CreateMessage(CodesOfOperation.DEBUG_MESSAGE, new byte[] { 0x08, 0x00, 0x0A });
            // Both frames arrive in one call, so the listener must split them and handle each
            // frame on its own.
            listener.ProcessReceivedData(provSetting.Concat(debugMessage).ToArray());

            Assert.True(events.TryTake(out ProgressChangedEventArgs line, 5000));
            Assert.Equal(RequestEvents.REQUEST_EVENT_UTILITY_ADD_TO_CONSOLE, line.ProgressPercentage);
            Assert.Matches(@"^\[.+\]: 08-00-0A$", (string)line.UserState);

            // After the first event, 200 ms with nothing more shows that the PROV_SETTING frame
            // was dropped.
            Thread.Sleep(200);
            Assert.Empty(events);
            listener.Dispose();
        }
    }
}

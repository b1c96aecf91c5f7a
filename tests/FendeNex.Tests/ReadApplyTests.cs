/*
 * Run posts the worker's construction onto the loop thread and then waits for the first progress
 * event that is not a send request. Callback acts as the device: it decodes each outgoing frame
 * and answers GET_SETTING from the values table. It answers SET_SETTINGS with setSettingsAnswer
 * and queues the records it was given. Anything else gets a NACK. rejectedSettingIndex and
 * setSettingsAnswer let a test steer one answer toward a failure path.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using EvvoVik;
using Xunit;

namespace FendeNex.Tests
{
    // Drives the read and apply workers as the window does: every progress report runs on one
    // thread, in order, and each frame a worker asks to send is answered at once by feeding the
    // reply to ProcessReceivedData.
    public class ReadApplyTests : SynchronizationContext, IDisposable
    {
        /// <summary>
        /// Indexes whose value is sent as one byte in the PROV_SETTING reply; every other index
        /// gets two little-endian bytes.
        /// </summary>
        private static readonly int[] oneByteIndexes = { 4, 5, 6, 10, 12, 13 };

        /// <summary>
        /// Work queue of the one thread that plays the window's UI thread: Post adds to it, and the
        /// thread started in the constructor runs each action in order.
        /// </summary>
        private readonly BlockingCollection<Action> loop = new BlockingCollection<Action>();
        /// <summary>
        /// Every progress event other than a send request lands here, and Run takes the first one
        /// as the request's end.
        /// </summary>
        private readonly BlockingCollection<ProgressChangedEventArgs> ends = new BlockingCollection<ProgressChangedEventArgs>();
        /// <summary>
        /// Data of each SET_SETTINGS frame, so a test can check the exact records that were sent.
        /// </summary>
        private readonly ConcurrentQueue<byte[]> setSettingsData = new ConcurrentQueue<byte[]>();
        private readonly CommunicationProtocol protocol = new CommunicationProtocol();
        private RequestWorker worker;
        /// <summary>
        /// -1 matches no setting index, so by default every GET_SETTING gets its value.
        /// </summary>
        private int rejectedSettingIndex = -1;
        private int setSettingsAnswer = CodesOfOperation.ACK;

        // Raw values by setting index; the temperatures and the hysteresis are in tenths
        private readonly ushort[] values = { 2000, 80, 1000, 25, 1, 0, 1, 300, 600, 900, 1, 35, 0, 1, 655, 168, 30, 405, 755 };

        public ReadApplyTests()
        {
            new Thread(() =>
            {
                // With this context set on the loop thread, a BackgroundWorker started there posts
                // its progress reports through Post back onto this same loop.
                SetSynchronizationContext(this);
                foreach (Action action in loop.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Ending the collection lets GetConsumingEnumerable finish, so the background thread
            // exits.
            loop.CompleteAdding();
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            loop.Add(() => callback(state));
        }

        private ProgressChangedEventArgs Run(Func<ProgressChangedEventHandler, RequestWorker> start)
        {
            // The worker is built inside the loop, so it picks up this context. Its reports queue
            // behind this action, so worker is already assigned when Callback first runs.
            loop.Add(() => worker = start(Callback));
            // Waits up to 15 s, so a request that never ends fails the test instead of hanging it.
            Assert.True(ends.TryTake(out ProgressChangedEventArgs end, 15000));
            return end;
        }

        private void Callback(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage != RequestEvents.REQUEST_EVENT_UTILITY_SEND_OVER_SERIAL)
            {
                ends.Add(e);
                return;
            }

            // UserState of a send event is the raw frame. Only the loop thread touches this shared
            // protocol instance.
            foreach (byte value in (byte[])e.UserState)
            {
                protocol.ProcessInput(value);
            }
            Assert.True(protocol.HasReadyMessage(out int index));
            int codeOfOperation = protocol.GetCodeOfOperation(index);
            byte[] data = protocol.GetData(index);
            // Frees the parsed message before the next frame of the same request sequence is fed
            // in.
            protocol.ReleaseInstance(index);

            byte[] reply;
            // A GET_SETTING for rejectedSettingIndex falls through to the NACK branch.
            if (codeOfOperation == CodesOfOperation.GET_SETTING && data[0] != rejectedSettingIndex)
            {
                int size = oneByteIndexes.Contains(data[0]) ? 1 : 2;
                // Example: index 3 holds 25, so the reply data is 3, 25, 0; index 4 is an enable
                // holding 1, so it gives 4, 1.
                reply = protocol.CreateMessage(CodesOfOperation.PROV_SETTING, data.Concat(BitConverter.GetBytes(values[data[0]]).Take(size)).ToArray());
            }
            else if (codeOfOperation == CodesOfOperation.SET_SETTINGS)
            {
                setSettingsData.Enqueue(data);
                reply = protocol.CreateMessage(setSettingsAnswer, new byte[] { 10, 0 });
            }
            else
            {
                reply = protocol.CreateMessage(CodesOfOperation.NACK, new byte[] { (byte)codeOfOperation, 0 });
            }
            // The reply is fed back at once on the loop thread, before this send event has
            // finished.
            worker.ProcessReceivedData(reply);
        }

        [Fact]
        public void ReadDecodesAllNineteenSettings()
        {
            ProgressChangedEventArgs end = Run(callback => new ReadDeviceSettingsRequestWorker(1, callback, new DeviceSettings()));

            Assert.Equal(RequestEvents.REQUEST_EVENT_READ_DEVICE_SETTINGS_SUCCESS, end.ProgressPercentage);
            DeviceSettings settings = (DeviceSettings)end.UserState;
            Assert.Equal(2000, settings.HeaterPower.Value);
            Assert.Equal(80, settings.HeaterVolume.Value);
            Assert.Equal(1000, settings.HeaterHeight.Value);
            // Raw values are tenths: 25 at index 3 reads as 2.5, 35 as 3.5 and 655 as 65.5.
            Assert.Equal(2.5, settings.TemperatureHysteresis.Value);
            // Indexes 4 to 6 hold 1, 0 and 1 and become the three sensor enables in that order.
            Assert.Equal(new[] { true, false, true }, settings.SensorEnable.Select(sensor => sensor.Value));
            Assert.Equal(new ushort[] { 300, 600, 900 }, settings.SensorHeight.Select(sensor => sensor.Value));
            Assert.True(settings.FreezeProtectionEnable.Value);
            Assert.Equal(3.5, settings.FreezeProtectionTemperature.Value);
            Assert.False(settings.NoWaterProtectionEnable.Value);
            Assert.True(settings.AntibacterialModeEnable.Value);
            Assert.Equal(65.5, settings.AntibacterialModeTemperature.Value);
            Assert.Equal(168, settings.AntibacterialModePeriod.Value);
            Assert.Equal(30, settings.AntibacterialModeHoldTime.Value);
            Assert.Equal(40.5, settings.MinimumTemperatureManualMode.Value);
            Assert.Equal(75.5, settings.MaximumTemperatureManualMode.Value);
        }

        [Fact]
        public void RejectedHysteresisEndsTheReadWithItsOwnCode()
        {
            // Only the hysteresis GET_SETTING gets a NACK; every other index is still answered.
            rejectedSettingIndex = SettingIndexes.TEMPERATURE_HYSTERESIS;

            ProgressChangedEventArgs end = Run(callback => new ReadDeviceSettingsRequestWorker(1, callback, new DeviceSettings()));

            Assert.Equal(RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_REJECTED, end.ProgressPercentage);
        }

        [Fact]
        public void ApplySendsOnlyTheChangedRecordsInIndexOrder()
        {
            DeviceSettings current = new DeviceSettings();
            current.HeaterVolume.Value = 80;
            DeviceSettings changed = new DeviceSettings();
            changed.HeaterVolume.Value = 100;
            changed.SensorEnable[1].Value = true;
            changed.MaximumTemperatureManualMode.Value = 77.5;

            // Only the three fields that differ from current should be sent.
            ProgressChangedEventArgs end = Run(callback => new ApplyDeviceSettingsRequestWorker(30, callback, changed, current));

            Assert.Equal(RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_SUCCESS, end.ProgressPercentage);
            Assert.Same(changed, end.UserState);
            Assert.True(setSettingsData.TryDequeue(out byte[] records));
            // Each record is the index, then the value: index 1 with 100 in two bytes; index 5,
            // the second sensor enable, with one byte 1; and index 18 with 77.5 sent as 775, which
            // is 0x0307, low byte first.
            Assert.Equal(new byte[] { 1, 100, 0, 5, 1, 18, 0x07, 0x03 }, records);

            // Nothing changed: no record is sent (not heater power 0), and a NACK rejects it
            setSettingsAnswer = CodesOfOperation.NACK;
            // Both objects are default, so nothing differs.
            end = Run(callback => new ApplyDeviceSettingsRequestWorker(30, callback, new DeviceSettings(), new DeviceSettings()));

            Assert.Equal(RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_REJECTED, end.ProgressPercentage);
            Assert.True(setSettingsData.TryDequeue(out records));
            // The SET_SETTINGS frame is still sent, with no records at all.
            Assert.Empty(records);
        }

        [Fact]
        public void SetRequestReportsTheAcknowledgedRequest()
        {
            ProgressChangedEventArgs end = Run(callback => new ReportingSetRequestWorker(callback));

            Assert.Equal((int)SetRequestWorker.EncryptableRequestResults.RESPONSE_RECEIVED, end.ProgressPercentage);
        }

        // Nothing in the tool derives from SetRequestWorker; this one reports its result as progress
        private class ReportingSetRequestWorker : SetRequestWorker
        {
            public ReportingSetRequestWorker(ProgressChangedEventHandler callback) : base(1, callback)
            {
                RequestData = new byte[] { 0, 0x34, 0x08 };
                // The constructor runs on the loop thread through Run, so this worker's reports
                // also go through Post.
                Worker.RunWorkerAsync();
            }

            public override void ResultCallback(EncryptableRequestResults result)
            {
                // The result is reported as progress, and it reaches Run through ends like any
                // other non-send event.
                Worker.ReportProgress((int)result);
            }
        }
    }
}

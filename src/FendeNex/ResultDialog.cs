/*
 * Turns a request event code into a message box. A static dictionary, built once on first use of
 * the class, pairs each mapped code with a title and a message drawn from Resources. Show looks
 * the code up and displays the matching box, and any code without an entry does nothing. The
 * entries are 38 read failures (rejected and timed out for each of the 19 settings) plus the three
 * apply outcomes. Read success codes, the utility codes, and READ_DEVICE_SETTINGS_SUCCESS are not
 * mapped.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FendeNex.Properties;

namespace FendeNex
{
    /// <summary>
    /// The class is static, so every caller shares the one dictionary and its dialog objects.
    /// </summary>
    internal static class ResultDialog
    {
        /// <summary>
        /// The Resources strings are read once when this initializer runs, so each box keeps the
        /// text it got then. Every read failure entry pairs the setting's own title with one of two
        /// shared messages, StringRequestErrorRejected or StringRequestErrorTimedOut. The apply
        /// entries instead use their own three messages. A repeated key would throw while the
        /// initializer runs, which surfaces as a TypeInitializationException and leaves
        /// ResultDialog unusable. For that reason each RequestEvents value used here must stay
        /// unique.
        /// </summary>
        static Dictionary<int, ResultDialogBox> resultList = new Dictionary<int, ResultDialogBox>() {
            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringHeaterPowerMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_POWER_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringHeaterPowerMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringHeaterVolumeMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_VOLUME_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringHeaterVolumeMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringHeaterHeightMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_HEATER_HEIGHT_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringHeaterHeightMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringTemperatureHysteresisMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_TEMPERATURE_HYSTERESIS_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringTemperatureHysteresisMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor1EnableMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR1_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor1EnableMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor2EnableMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR2_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor2EnableMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor3EnableMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR3_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor3EnableMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor1HeightMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR1_HEIGHT_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor1HeightMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor2HeightMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR2_HEIGHT_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor2HeightMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringSensor3HeightMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_SENSOR3_HEIGHT_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringSensor3HeightMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntiFreezeModeEnableMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntiFreezeModeEnableMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntiFreezeModeTemperatureMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_FREEZE_PROTECTION_TEMPERATURE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntiFreezeModeTemperatureMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringNoWaterProtectionMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_NO_WATER_PROTECTION_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringNoWaterProtectionMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeEnableMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_ENABLE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeEnableMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeTemperatureMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_TEMPERATURE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeTemperatureMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntibacterialModePeriodMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_PERIOD_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntibacterialModePeriodMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeHoldTimeMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_ANTIBACTERIAL_MODE_HOLD_TIME_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringAntibacterialModeHoldTimeMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringManualModeMinimalTemperatureMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MIN_TEMPERATURE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringManualModeMinimalTemperatureMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringManualModeМaximalTemperatureMessageTitle,
                    Resources.StringRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_GET_MANUAL_MODE_MAX_TEMPERATURE_SETTING_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringManualModeМaximalTemperatureMessageTitle,
                    Resources.StringRequestErrorTimedOut
                )
            },


            {
                RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_SUCCESS,
                new ResultDialogBox(
                    Resources.StringApplySettingsMessageTitle,
                    Resources.StringApplySettingsRequestSuccess
                )
            },
            {
                RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_REJECTED,
                new ResultDialogBox(
                    Resources.StringApplySettingsMessageTitle,
                    Resources.StringApplySettingsRequestErrorRejected
                )
            },
            {
                RequestEvents.REQUEST_EVENT_APPLY_DEVICE_SETTINGS_FAIL_TIMED_OUT,
                new ResultDialogBox(
                    Resources.StringApplySettingsMessageTitle,
                    Resources.StringApplySettingsRequestErrorTimedOut
                )
            },
        };

        /// <summary>
        /// Looks up resultId and shows the stored box if one exists. For example, 80001 shows the
        /// heater power title with the rejected message, 1000 shows the apply success text, and
        /// 80000 or 100050 shows nothing and returns at once.
        /// </summary>
        public static void Show(Int32 resultId)
        {
            // TryGetValue avoids a KeyNotFoundException, so an unmapped code is silently ignored
            // instead of failing.
            if (resultList.TryGetValue(resultId, out ResultDialogBox resultDialog))
            {
                // The call does not return until the user closes the box, because MessageBox.Show
                // is modal.
                resultDialog.Show();
            }
        }

        /// <summary>
        /// Pairs a title with a message. Both are fixed at construction, and the same instance is
        /// reused each time its code is shown.
        /// </summary>
        private class ResultDialogBox
        {
            /// <summary>
            /// This string is shown as the window caption.
            /// </summary>
            private String title;
            /// <summary>
            /// This string is shown as the body text.
            /// </summary>
            private String description;

            /// <summary>
            /// Neither argument is checked; both strings are stored as given.
            /// </summary>
            public ResultDialogBox(String newTitle, String newDescription)
            {
                title = newTitle;
                description = newDescription;
            }

            /// <summary>
            /// Displays the pair with a single OK button, so the result of the box is not needed
            /// and is discarded.
            /// </summary>
            public void Show()
            {
                // MessageBox.Show takes the body text before the caption, so swapping the
                // arguments would put the setting name in the body and the message in the caption.
                MessageBox.Show(description, title, MessageBoxButtons.OK);
            }
        }
    }
}

/*
 * Numbers the device settings with consecutive byte constants from 0 to 18 with no gaps. The read
 * event codes in RequestEvents sit at 80000 + 100 × index, so ANTIBACTERIAL_PERIOD = 15 pairs with
 * 81500.
 */
namespace FendeNex
{
    // A list of the Setting Indexes for DeviceSettings: HeaterPower, HeaterVolume, ...
    internal class SettingIndexes
    {
        public const byte HEATER_POWER = 0;
        public const byte HEATER_VOLUME = 1;
        public const byte HEATER_HEIGHT = 2;

        public const byte TEMPERATURE_HYSTERESIS = 3;

        public const byte SENSOR1_ENABLE = 4;
        public const byte SENSOR2_ENABLE = 5;
        public const byte SENSOR3_ENABLE = 6;

        public const byte SENSOR1_HEIGHT = 7;
        public const byte SENSOR2_HEIGHT = 8;
        public const byte SENSOR3_HEIGHT = 9;

        public const byte FREEZE_PROTECTION_ENABLE = 10;
        public const byte FREEZE_PROTECTION_TEMPERATURE = 11;

        public const byte NO_WATER_PROTECTION_ENABLE = 12;

        public const byte ANTIBACTERIAL_ENABLE = 13;
        public const byte ANTIBACTERIAL_TEMPERATURE = 14;
        public const byte ANTIBACTERIAL_PERIOD = 15;
        public const byte ANTIBACTERIAL_HOLD_TIME = 16;

        public const byte MANUAL_MINIMUM_TEMPERATURE = 17;
        /// <summary>
        /// This is the highest index, so there are 19 settings in all.
        /// </summary>
        public const byte MANUAL_MAXIMUM_TEMPERATURE = 18;
    }
}

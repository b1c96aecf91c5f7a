/*
 * Groups one instance of each device setting wrapper into a single object, where each wrapper
 * holds a typed Value alongside the bytes that encode it. The constructor fills every slot with a
 * new default wrapper, so no property is null until a caller assigns one, and the two sensor
 * arrays start with three entries each. The properties return and replace the wrapper objects
 * themselves, so changing a wrapper's Value through a getter changes this object's state. Clone
 * and Copy make a shallow copy that shares every wrapper and both arrays with its source.
 */
using System;

namespace FendeNex
{
    /// <summary>
    /// ICloneable is implemented only through MemberwiseClone, so a clone is a new DeviceSettings
    /// whose fields point to the same wrapper objects as the original.
    /// </summary>
    internal class DeviceSettings : ICloneable
    {
        //////////////////////////////////////////////////////////////////////
        #region privateVariables 

        private HeaterPowerSetting heaterPower;
        
        /// <summary>
        /// Heater volume, heater height and temperature hysteresis, each a wrapper that keeps a
        /// number and its two-byte encoding in step.
        /// </summary>
        private HeaterVolumeSetting heaterVolume;
        private HeaterHeightSetting heaterHeight;
        private TemperatureHysteresisSetting temperatureHysteresis;

        /// <summary>
        /// Per-sensor settings held as parallel arrays, where the same index in both arrays refers
        /// to the same sensor.
        /// </summary>
        private SensorEnableSetting[] sensorEnable;
        private SensorHeightSetting[] sensorHeight;

        /// <summary>
        /// Freeze protection flag and temperature, plus the no-water protection flag; the flags
        /// encode to one byte, the temperature to two.
        /// </summary>
        private FreezeProtectionEnableSetting freezeProtectionEnable;
        private FreezeProtectionTemperatureSetting freezeProtectionTemperature;
        private NoWaterProtectionEnableSetting noWaterProtectionEnable;

        /// <summary>
        /// The four antibacterial mode settings; none of these wrappers refers to another, so the
        /// order in which the constructor creates them does not matter.
        /// </summary>
        private AntibacterialModeEnableSetting antibacterialModeEnable;
        private AntibacterialModeTemperatureSetting antibacterialModeTemperature;
        private AntibacterialModePeriodSetting antibacterialModePeriod;
        private AntibacterialModeHoldTimeSetting antibacterialModeHoldTime;

        /// <summary>
        /// Lower and upper limits for manual mode; both wrappers accept 40 to 80 and encode the
        /// value times ten.
        /// </summary>
        private MinimumTemperatureManualModeSetting minimumTemperatureManualMode;
        private MaximumTemperatureManualModeSetting maximumTemperatureManualMode;

        #endregion privateVariables
        //////////////////////////////////////////////////////////////////////
        #region publicProperties

        public HeaterPowerSetting HeaterPower
        {
            get { return this.heaterPower; }
            set { this.heaterPower = value; }
        }

        public HeaterVolumeSetting HeaterVolume
        {
            get { return this.heaterVolume; }
            set { this.heaterVolume = value; }
        }

        public HeaterHeightSetting HeaterHeight
        {
            get { return this.heaterHeight; }
            set { this.heaterHeight = value; }
        }

        public TemperatureHysteresisSetting TemperatureHysteresis
        {
            get { return this.temperatureHysteresis; }
            set { this.temperatureHysteresis = value; }
        }

        /// <summary>
        /// The setter takes any array, of any length or null; only the constructor guarantees three
        /// entries.
        /// </summary>
        public SensorEnableSetting[] SensorEnable
        {
            get { return this.sensorEnable; }
            set { this.sensorEnable = value; }
        }

        public SensorHeightSetting[] SensorHeight
        {
            get { return this.sensorHeight; }
            set { this.sensorHeight = value; }
        }

        public FreezeProtectionEnableSetting FreezeProtectionEnable
        {
            get { return this.freezeProtectionEnable; }
            set { this.freezeProtectionEnable = value; }
        }
        
        public FreezeProtectionTemperatureSetting FreezeProtectionTemperature
        {
            get { return this.freezeProtectionTemperature; }
            set { this.freezeProtectionTemperature = value; }
        }

        public NoWaterProtectionEnableSetting NoWaterProtectionEnable
        {
            get { return this.noWaterProtectionEnable; }
            set { this.noWaterProtectionEnable = value; }
        }

        public AntibacterialModeEnableSetting AntibacterialModeEnable
        {
            get { return this.antibacterialModeEnable; }
            set { this.antibacterialModeEnable = value; }
        }

        public AntibacterialModeTemperatureSetting AntibacterialModeTemperature
        {
            get { return this.antibacterialModeTemperature; }
            set { this.antibacterialModeTemperature = value; }
        }

        public AntibacterialModePeriodSetting AntibacterialModePeriod
        {
            get { return this.antibacterialModePeriod; }
            set { this.antibacterialModePeriod = value; }
        }

        public AntibacterialModeHoldTimeSetting AntibacterialModeHoldTime
        {
            get { return this.antibacterialModeHoldTime; }
            set { this.antibacterialModeHoldTime = value; }
        }

        public MinimumTemperatureManualModeSetting MinimumTemperatureManualMode
        {
            get { return this.minimumTemperatureManualMode; }
            set { this.minimumTemperatureManualMode = value; }
        }

        public MaximumTemperatureManualModeSetting MaximumTemperatureManualMode
        {
            get { return this.maximumTemperatureManualMode; }
            set { this.maximumTemperatureManualMode = value; }
        }

        #endregion publicProperties
        //////////////////////////////////////////////////////////////////////
        #region constructor(s)
        
        public DeviceSettings()
        {
            // Each wrapper starts at value zero with a zeroed byte array of its encoded width.
            this.heaterPower = new HeaterPowerSetting();
            this.heaterVolume = new HeaterVolumeSetting();
            this.heaterHeight = new HeaterHeightSetting();
            this.temperatureHysteresis = new TemperatureHysteresisSetting();

            // Three separate wrapper objects rather than one repeated reference, so setting one
            // sensor's value leaves the other two unchanged.
            this.sensorEnable = new SensorEnableSetting[] { new SensorEnableSetting(), new SensorEnableSetting(), new SensorEnableSetting() };
            this.sensorHeight = new SensorHeightSetting[] { new SensorHeightSetting(), new SensorHeightSetting(), new SensorHeightSetting() };

            this.freezeProtectionEnable = new FreezeProtectionEnableSetting();
            this.freezeProtectionTemperature = new FreezeProtectionTemperatureSetting();
            this.noWaterProtectionEnable = new NoWaterProtectionEnableSetting();

            this.antibacterialModeEnable = new AntibacterialModeEnableSetting();
            this.antibacterialModeTemperature = new AntibacterialModeTemperatureSetting();
            this.antibacterialModeHoldTime = new AntibacterialModeHoldTimeSetting();
            this.antibacterialModePeriod = new AntibacterialModePeriodSetting();

            this.minimumTemperatureManualMode = new MinimumTemperatureManualModeSetting();
            this.maximumTemperatureManualMode = new MaximumTemperatureManualModeSetting();
        }

        #endregion constructor(s)
        //////////////////////////////////////////////////////////////////////
        #region Public Methods

        public object Clone()
        {
            // MemberwiseClone copies only the field references, so copy.HeaterPower.Value = 5 also
            // changes the original, while copy.HeaterPower = new HeaterPowerSetting() leaves the
            // original alone.
            return MemberwiseClone();
        }

        public DeviceSettings Copy()
        {
            // Typed shortcut over Clone with the same shallow sharing; the cast succeeds because
            // MemberwiseClone returns an object of this instance's own runtime type.
            return (DeviceSettings)this.Clone();
        }

        #endregion Public Methods
        //////////////////////////////////////////////////////////////////////
    }
}

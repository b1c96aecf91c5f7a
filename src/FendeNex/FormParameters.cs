/*
 * Holds three connection and request flags plus one field per device setting. Enable settings are
 * kept as bools, and every other setting is kept as a raw string. Each property reads or writes
 * its field directly, with no parsing, range check, or change notice, and setting one member never
 * alters another. The constructor starts every flag as false and every string as string.Empty.
 */
namespace FendeNex
{
    // Form-specific parameters taken as a reference.
    internal class FormParameters
    {
        /// <summary>
        /// Starts false and changes only through IsConnected; nothing in this class reads it.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// This flag is independent of isConnected, so setting it does not require or change a
        /// connection state here.
        /// </summary>
        private bool hasActiveRequest;
        /// <summary>
        /// Starts false; no member here resets it when the other flags change.
        /// </summary>
        private bool hasReadSettings;

        /// <summary>
        /// The setting fields follow the order of SettingIndexes, with one field per index from
        /// HEATER_POWER (0) through MANUAL_MAXIMUM_TEMPERATURE (18), which gives 19 in all.
        /// </summary>
        private string heaterPowerValue;
        private string heaterVolumeValue;
        private string heaterHeightValue;

        /// <summary>
        /// This field corresponds to index 3, TEMPERATURE_HYSTERESIS.
        /// </summary>
        private string temperatureHysteresisValue;

        /// <summary>
        /// The three sensor enable flags correspond to SENSOR1_ENABLE through SENSOR3_ENABLE,
        /// indexes 4 to 6.
        /// </summary>
        private bool sensor1State;
        private bool sensor2State;
        private bool sensor3State;

        /// <summary>
        /// The sensor heights correspond to indexes 7 to 9 and, like every string setting here, are
        /// stored exactly as assigned.
        /// </summary>
        private string sensor1HeightValue;
        private string sensor2HeightValue;
        private string sensor3HeightValue;

        /// <summary>
        /// The freeze protection pair is split into a bool for index 10 and a string for index 11.
        /// </summary>
        private bool freezeProtectionState;
        private string freezeProtectionValue;

        /// <summary>
        /// No-water protection has only an enable flag, at index 12, with no value string.
        /// </summary>
        private bool noWaterProtectionState;

        /// <summary>
        /// This flag matches what AntibacterialModeEnableSetting holds: true there encodes as the
        /// single byte {1}.
        /// </summary>
        private bool antibacterialModeState;
        /// <summary>
        /// The text is kept unparsed. "55.5" would pass
        /// AntibacterialModeTemperatureSetting.TryParse(String) and encode as 555, while "75" would
        /// be rejected.
        /// </summary>
        private string antibacterialModeTemperatureValue;
        /// <summary>
        /// No range is applied here; AntibacterialModePeriodSetting.TryParse(String) accepts only
        /// 1..10000.
        /// </summary>
        private string antibacterialModePeriodValue;
        /// <summary>
        /// The text is stored as is. "181" would be stored, but
        /// AntibacterialModeHoldTimeSetting.TryParse(String) rejects it.
        /// </summary>
        private string antibacterialModeHoldTimeValue;

        /// <summary>
        /// The manual mode limits are two independent strings, and nothing here checks that the
        /// minimum stays below the maximum.
        /// </summary>
        private string minimumTemperatureManualModeValue;
        private string maximumTemperatureManualModeValue;

        /// <summary>
        /// Every property below follows this same pass-through pattern.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
            set
            {
                isConnected = value;
            }
        }
        public bool HasActiveRequest
        {
            get
            {
                return hasActiveRequest;
            }
            set
            {
                hasActiveRequest = value;
            }
        }
        public bool HasReadSettings
        {
            get
            {
                return hasReadSettings;
            }
            set
            {
                hasReadSettings = value;
            }
        }
        /// <summary>
        /// A null assignment is accepted and replaces the empty-string default.
        /// </summary>
        public string HeaterPowerValue
        {
            get
            {
                return heaterPowerValue;
            }
            set
            {
                heaterPowerValue = value;
            }
        }
        public string HeaterVolumeValue
        {
            get
            {
                return heaterVolumeValue;
            }
            set
            {
                heaterVolumeValue = value;
            }
        }
        public string HeaterHeightValue
        {
            get
            {
                return heaterHeightValue;
            }
            set
            {
                heaterHeightValue = value;
            }
        }
        public string TemperatureHysteresisValue
        {
            get
            {
                return temperatureHysteresisValue;
            }
            set
            {
                temperatureHysteresisValue = value;
            }
        }
        public string Sensor1HeightValue
        {
            get
            {
                return sensor1HeightValue;
            }
            set
            {
                sensor1HeightValue = value;
            }
        }
        public string Sensor2HeightValue
        {
            get
            {
                return sensor2HeightValue;
            }
            set
            {
                sensor2HeightValue = value;
            }
        }
        public string Sensor3HeightValue
        {
            get
            {
                return sensor3HeightValue;
            }
            set
            {
                sensor3HeightValue = value;
            }
        }
        public bool Sensor1State
        {
            get
            {
                return sensor1State;
            }
            set
            {
                sensor1State = value;
            }
        }
        public bool Sensor2State
        {
            get
            {
                return sensor2State;
            }
            set
            {
                sensor2State = value;
            }
        }
        public bool Sensor3State
        {
            get
            {
                return sensor3State;
            }
            set
            {
                sensor3State = value;
            }
        }
        public bool FreezeProtectionState
        {
            get
            {
                return freezeProtectionState;
            }
            set
            {
                freezeProtectionState = value;
            }
        }
        public string FreezeProtectionValue
        {
            get
            {
                return freezeProtectionValue;
            }
            set
            {
                freezeProtectionValue = value;
            }
        }
        public bool NoWaterProtectionState
        {
            get
            {
                return noWaterProtectionState;
            }
            set
            {
                noWaterProtectionState = value;
            }
        }
        /// <summary>
        /// The manual mode properties are declared before the antibacterial ones, unlike the field
        /// order; this has no effect on behaviour.
        /// </summary>
        public string MinimumTemperatureManualModeValue
        {
            get
            {
                return minimumTemperatureManualModeValue;
            }
            set
            {
                minimumTemperatureManualModeValue = value;
            }
        }
        public string MaximumTemperatureManualModeValue
        {
            get
            {
                return maximumTemperatureManualModeValue;
            }
            set
            {
                maximumTemperatureManualModeValue = value;
            }
        }
        public bool AntibacterialModeState
        {
            get
            {
                return antibacterialModeState;
            }
            set
            {
                antibacterialModeState = value;
            }
        }
        public string AntibacterialModeTemperatureValue
        {
            get
            {
                return antibacterialModeTemperatureValue;
            }
            set
            {
                antibacterialModeTemperatureValue = value;
            }
        }
        public string AntibacterialModePeriodValue
        {
            get
            {
                return antibacterialModePeriodValue;
            }
            set
            {
                antibacterialModePeriodValue = value;
            }
        }
        public string AntibacterialModeHoldTimeValue
        {
            get
            {
                return antibacterialModeHoldTimeValue;
            }
            set
            {
                antibacterialModeHoldTimeValue = value;
            }
        }

        /// <summary>
        /// Strings start as string.Empty rather than null, so callers can use string members on
        /// them until someone assigns null.
        /// </summary>
        public FormParameters()
        {
            isConnected = false;
            hasActiveRequest = false;
            hasReadSettings = false;
            heaterPowerValue = string.Empty;
            heaterVolumeValue = string.Empty;
            heaterHeightValue = string.Empty;
            temperatureHysteresisValue = string.Empty;
            sensor1State = false;
            sensor2State = false;
            sensor3State = false;
            sensor1HeightValue = string.Empty;
            sensor2HeightValue = string.Empty;
            sensor3HeightValue = string.Empty;
            freezeProtectionState = false;
            freezeProtectionValue = string.Empty;
            noWaterProtectionState = false;
            antibacterialModeState = false;
            antibacterialModeTemperatureValue = string.Empty;
            antibacterialModePeriodValue = string.Empty;
            antibacterialModeHoldTimeValue = string.Empty;
            minimumTemperatureManualModeValue = string.Empty;
            maximumTemperatureManualModeValue = string.Empty;
        }
    }
}

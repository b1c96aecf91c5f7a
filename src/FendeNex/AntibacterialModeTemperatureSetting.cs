/*
 * Stores a temperature as a double, while its byte form carries the number in tenths as a UInt16,
 * so one decimal place survives the round trip. The two TryParse overloads accept text or raw
 * bytes and apply the 50..70 range. The setters scale between the forms without any range check.
 */
using System;

namespace FendeNex
{
    internal class AntibacterialModeTemperatureSetting
    {
        public const double MinValue = 50;
        public const double MaxValue = 70;
        private double value;
        private Byte[] bytes;

        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // The value is scaled to tenths and truncated: 60.57 becomes 605.7 and then 605,
                // so reading back gives 60.5.
                bytes = BitConverter.GetBytes((UInt16)(value * 10.0));
            }
        }

        public Byte[] Bytes
        {
            get
            {
                return bytes;
            }
            set
            {
                bytes = value;
                // The raw count is divided by 10, so bytes holding 555 give 55.5.
                this.value = BitConverter.ToUInt16(value, 0) / 10.0;
            }
        }

        public AntibacterialModeTemperatureSetting()
        {
            value = 0;
            bytes = new Byte[2];
        }

        public static Boolean TryParse(String String, out Double Value)
        {
            // Double.TryParse follows the current culture's number format, so the accepted decimal
            // separator depends on it.
            if (Double.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }
            else
            {
                Value = 0;
                return false;
            }
        }

        public static Boolean TryParse(Byte[] ByteArray, out Double Value)
        {
            Value = 0x00;

            if (ByteArray.Length == 0x02)
            {
                // The range is checked after scaling: raw 700 gives 70.0 and passes, while raw 701
                // gives 70.1 and fails but stays in Value.
                Value = BitConverter.ToUInt16(ByteArray, 0x00) / 10.0;

                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

/*
 * Holds a value from 0.1 to 10 with its two-byte encoding as a whole number of tenths, and
 * converts in both directions whenever either side is set. The string TryParse checks typed input
 * against the range. The byte TryParse checks the length, decodes, then checks the same range.
 */
using System;
namespace FendeNex
{
    internal class TemperatureHysteresisSetting
    {
        public const double MinValue = 0.1;
        public const double MaxValue = 10d;

        private double value;
        private byte[] bytes;
        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                // MaxValue also serves as the scale factor of 10; 0.1 becomes 1, stored as 01 00,
                // and the cast truncates 2.37 to 23; no range check is made here.
                this.bytes = BitConverter.GetBytes((UInt16)(value * MaxValue));
            }
        }

        public byte[] Bytes
        {
            get
            {
                return this.bytes;
            }
            set
            {
                this.bytes = value;
                // Raw 25 divided by 10 gives 2.5.
                this.value = BitConverter.ToInt16(value, 0) / MaxValue;
            }
        }

        public TemperatureHysteresisSetting()
        {
            // Value starts at 0, below MinValue 0.1, and stays outside the range until it is set.
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out double Value)
        {
            // Parsing follows the current culture's decimal separator; "0" fails because the lower
            // limit is 0.1.
            if (double.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }
            Value = 0;
            return false;
        }

        public static bool TryParse(byte[] ByteArray, out double Value)
        {
            Value = 0;
            if (ByteArray.Length == 2)
            {
                // Raw 0 decodes to 0 and fails the 0.1 lower limit; raw 1 to 100 pass.
                Value = BitConverter.ToUInt16(ByteArray, 0) / MaxValue;
                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

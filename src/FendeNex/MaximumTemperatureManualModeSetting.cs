/*
 * Holds a value from 40 to 80 with its two-byte encoding as a whole number of tenths, and converts
 * in both directions whenever either side is set. The string TryParse and Parse check typed input
 * against 40 to 80. The byte TryParse checks the length, decodes, then checks the same range.
 */
using System;
namespace FendeNex
{
    internal class MaximumTemperatureManualModeSetting
    {
        public const double MinValue = 40;
        public const double MaxValue = 80;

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
                // The cast truncates after scaling, so 65.5 becomes 655, stored as 8F 02 on
                // little-endian hardware; no range check is made here.
                this.bytes = BitConverter.GetBytes((UInt16)(value * 10));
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
                // Raw 655 divided by 10 gives 65.5.
                this.value = BitConverter.ToUInt16(value, 0) / 10d;
            }
        }

        public MaximumTemperatureManualModeSetting()
        {
            // Value starts at 0, below MinValue, and stays outside the range until it is set.
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out double Value)
        {
            // Parsing follows the current culture's decimal separator; out-of-range or unreadable
            // text resets Value to 0.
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
                // Raw 400 to 800 pass the range check; raw 399 decodes to 39.9 and fails.
                Value = BitConverter.ToUInt16(ByteArray, 0) / 10d;
                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }

        public static double Parse(string String)
        {
            if (double.TryParse(String, out double Value) && Value >= MinValue && Value <= MaxValue)
            {
                return Value;
            }

            // 0 lies outside 40 to 80, so a 0 result can only mean the text failed.
            return 0;
        }
    }
}

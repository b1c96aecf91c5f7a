/*
 * Holds a value from 0 to 10 with its two-byte encoding as a whole number of tenths, and converts
 * in both directions whenever either side is set. The string TryParse and Parse apply the 0 to 10
 * limit to typed input. The byte TryParse first checks the length, then decodes, then applies the
 * same limit.
 */
using System;
namespace FendeNex
{
    internal class FreezeProtectionTemperatureSetting
    {
        public const double MinValue = 0;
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
                // MaxValue also serves as the scale factor of 10; the cast truncates, so 4.57
                // becomes 45, stored as 2D 00 on little-endian hardware, and reads back as 4.5. No
                // range check is made here.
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
                // Division by the double 10 keeps the fraction: raw 45 gives 4.5.
                this.value = BitConverter.ToUInt16(value, 0) / MaxValue;
            }
        }

        public FreezeProtectionTemperatureSetting()
        {
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out double Value)
        {
            // Parsing follows the current culture's decimal separator; Value is reset to 0 when
            // the text does not parse or lies outside 0 to 10.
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
                // Raw values 0 to 100 pass the limit; raw 101 decodes to 10.1 and fails.
                Value = BitConverter.ToUInt16(ByteArray, 0) / MaxValue;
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

            // 0 is also a valid setting, so a 0 result does not show whether the input failed or
            // was "0".
            return 0;
        }
    }
}

/*
 * Holds one sensor's whole-number setting from 0 to 1000 with its two-byte encoding, and updates
 * each whenever the other is set. TryParse and Parse check typed text against the limit. The byte
 * TryParse only checks that the array holds two bytes.
 */
using System;
namespace FendeNex
{
    internal class SensorHeightSetting
    {
        public const UInt16 MinValue = 0;
        public const UInt16 MaxValue = 1000;

        private UInt16 value;
        private byte[] bytes;
        public UInt16 Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                // Platform byte order, little-endian on most hardware, so 750 becomes EE 02; no
                // range check is made here.
                this.bytes = BitConverter.GetBytes(value);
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
                // The caller's array is stored as it is; BitConverter throws on null or on fewer
                // than two bytes.
                this.value = BitConverter.ToUInt16(value, 0);
            }
        }

        public SensorHeightSetting()
        {
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out UInt16 Value)
        {
            // Text such as "1001" parses as a UInt16 but fails the limit, and Value is then reset
            // to 0.
            if (UInt16.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }
            Value = 0;
            return false;
        }

        public static bool TryParse(byte[] ByteArray, out UInt16 Value)
        {
            Value = 0;
            // Only the length is checked; the decoded number is returned as it was read.
            if (ByteArray.Length == 2)
            {
                Value = BitConverter.ToUInt16(ByteArray, 0);
                return true;
            }

            return false;
        }

        public static UInt16 Parse(string String)
        {
            if (UInt16.TryParse(String, out UInt16 Value) && Value >= MinValue && Value <= MaxValue)
            {
                return Value;
            }

            // 0 is also a valid setting, so a 0 result does not show whether the input failed.
            return 0;
        }
    }
}

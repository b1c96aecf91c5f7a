/*
 * Holds a whole number from 0 to 60000 with its two-byte encoding, updating each whenever the
 * other is set. The string TryParse checks typed input against the limit. The byte TryParse checks
 * the array length, then decodes and checks the same limit.
 */
using System;
namespace FendeNex
{
    internal class HeaterPowerSetting
    {
        public const UInt16 MinValue = 0;
        public const UInt16 MaxValue = 60000;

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
                // Platform byte order, little-endian on most hardware, so 1500 becomes DC 05; the
                // setter does not apply the 0 to 60000 limit.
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
                // The caller's array is kept as it is; BitConverter throws on null or on fewer
                // than two bytes.
                this.value = BitConverter.ToUInt16(value, 0);
            }
        }

        public HeaterPowerSetting()
        {
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out UInt16 Value)
        {
            Value = 0;
            // Numbers from 60001 to 65535 parse as UInt16 but return false here.
            if (UInt16.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }

            return false;
        }

        public static bool TryParse(byte[] ByteArray, out UInt16 Value)
        {
            Value = 0;
            // Only arrays of exactly two bytes are decoded; any other length returns false with
            // Value 0.
            if (ByteArray.Length == 2)
            {
                Value = BitConverter.ToUInt16(ByteArray, 0);

                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

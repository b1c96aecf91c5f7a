/*
 * Holds a whole number from 0 to 60000 with its two-byte encoding, and updates each whenever the
 * other is set. Text input goes through TryParse or Parse, which apply the limit. Received bytes
 * go through the byte TryParse, which checks the length first and the limit after decoding.
 */
using System;
namespace FendeNex
{
    internal class HeaterHeightSetting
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
                // Written in the platform byte order, little-endian on most hardware, so 500
                // becomes F4 01; no range check is made here.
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
                // The caller's array is stored as it is; BitConverter throws if it is null or
                // shorter than two bytes.
                this.value = BitConverter.ToUInt16(value, 0);
            }
        }

        public HeaterHeightSetting()
        {
            this.value = 0;
            this.bytes = new byte[2];
        }

        public static bool TryParse(string String, out UInt16 Value)
        {
            Value = 0;
            // Text above 65535 already fails inside UInt16.TryParse, while 60001 to 65535 parse
            // but fail the limit; the MinValue test always holds for an unsigned value.
            if (UInt16.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }

            return false;
        }

        public static bool TryParse(byte[] ByteArray, out UInt16 Value)
        {
            Value = 0;
            if (ByteArray.Length == 2)
            {
                Value = BitConverter.ToUInt16(ByteArray, 0);

                // Raw bytes 61 EA decode to 60001 on little-endian hardware and are rejected.
                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }

        public static UInt16 Parse(string String)
        {
            if (UInt16.TryParse(String, out UInt16 Value) && Value >= MinValue && Value <= MaxValue)
            {
                return Value;
            }

            // 0 is also a valid height, so a 0 result does not show whether the input failed.
            return 0;
        }
    }
}

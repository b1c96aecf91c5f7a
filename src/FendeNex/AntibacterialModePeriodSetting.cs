/*
 * Holds a 16-bit setting limited to 1..10000 as a number and as its two BitConverter bytes, and
 * each setter keeps the other form in step. Two static TryParse overloads validate text or raw
 * bytes against MinValue and MaxValue. The property setters accept any UInt16 value.
 */
using System;

namespace FendeNex
{
    internal class AntibacterialModePeriodSetting
    {
        public const UInt16 MinValue = 1;
        public const UInt16 MaxValue = 10000;
        private UInt16 value;
        private Byte[] bytes;

        public UInt16 Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // On a little-endian machine 10000 (0x2710) is stored as {0x10, 0x27}.
                bytes = BitConverter.GetBytes(value);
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
                this.value = BitConverter.ToUInt16(value, 0);
            }
        }

        public AntibacterialModePeriodSetting()
        {
            value = 0;
            bytes = new Byte[2];
        }

        public static Boolean TryParse(String String, out UInt16 Value)
        {
            // UInt16.TryParse already rejects negatives and anything above 65535; the range test
            // then narrows the result, so "10001" fails with Value 0.
            if (UInt16.TryParse(String, out Value) && Value >= MinValue && Value <= MaxValue)
            {
                return true;
            }
            else
            {
                Value = 0;
                return false;
            }
        }

        public static Boolean TryParse(Byte[] ByteArray, out UInt16 Value)
        {
            Value = 0x00;

            // A wrong length, such as three bytes, returns false with Value 0 before any decoding.
            if (ByteArray.Length == 0x02)
            {
                Value = BitConverter.ToUInt16(ByteArray, 0x00);

                // A decoded number outside 1..10000 returns false but stays in Value.
                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

/*
 * Holds a 16-bit setting limited to 10..180 both as a number and as its two BitConverter bytes,
 * and each property setter rewrites the other form. The static TryParse overloads check text or
 * raw bytes against MinValue and MaxValue. The setters do no range check, so only a number that
 * came through TryParse is known to be in range.
 */
using System;

namespace FendeNex
{
    internal class AntibacterialModeHoldTimeSetting
    {
        /// <summary>
        /// Range 10 to 180 inclusive.
        /// </summary>
        public const UInt16 MinValue = 10;
        public const UInt16 MaxValue = 180;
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
                // Byte order follows the machine's endianness: on a little-endian machine 180
                // becomes {0xB4, 0x00}.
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

        public AntibacterialModeHoldTimeSetting()
        {
            value = 0;
            // A value of zero matches two zero bytes, so the pair starts in step, although 0 lies
            // below MinValue.
            bytes = new Byte[2];
        }
        public static Boolean TryParse(String String, out UInt16 Value)
        {
            // For example "180" passes, while "181" or "9" fails and resets Value to 0.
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

            if (ByteArray.Length == 0x02)
            {
                Value = BitConverter.ToUInt16(ByteArray, 0x00);

                // Unlike the text overload, a two-byte array that decodes out of range returns
                // false but leaves the decoded number in Value.
                if (Value >= MinValue && Value <= MaxValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

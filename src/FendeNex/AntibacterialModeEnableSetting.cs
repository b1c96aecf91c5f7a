/*
 * Keeps an on/off setting in two matching forms, a Boolean and its one-byte encoding, so that
 * setting either property refreshes the other. TryParse decodes a raw byte array without needing
 * an instance.
 */
using System;

namespace FendeNex
{
    internal class AntibacterialModeEnableSetting
    {
        private Boolean value;
        private Byte[] bytes;

        public Boolean Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // BitConverter gives one byte here, so true becomes {1} and false becomes {0}.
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
                // Any nonzero first byte reads as true, so {2} also yields true. The caller's
                // array is stored itself rather than a copy.
                this.value = BitConverter.ToBoolean(value, 0);
            }
        }

        public AntibacterialModeEnableSetting()
        {
            value = false;
            bytes = new Byte[1];
        }

        public static Boolean TryParse(Byte[] ByteArray, out bool Value)
        {
            Value = false;

            // Only a one-byte array is accepted; any other length returns false with Value left
            // false.
            if (ByteArray.Length == 0x01)
            {
                Value = BitConverter.ToBoolean(ByteArray, 0);

                return true;
            }

            return false;
        }
    }
}

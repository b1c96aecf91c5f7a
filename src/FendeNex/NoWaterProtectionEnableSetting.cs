/*
 * Holds an on/off flag with its one-byte encoding and keeps the two in step, whichever side is
 * set. Setting Value writes 1 or 0 through BitConverter, and setting Bytes reads the first byte
 * back. The static TryParse decodes a received array on its own.
 */
using System;
namespace FendeNex
{
    internal class NoWaterProtectionEnableSetting
    {
        private bool value;
        private byte[] bytes;

        public bool Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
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
                // Any nonzero first byte reads as true; the caller's array is stored as it is.
                this.value = BitConverter.ToBoolean(value, 0);
            }
        }

        public NoWaterProtectionEnableSetting()
        {
            this.value = false;
            this.bytes = new byte[1];
        }

        public static bool TryParse(byte[]ByteArray, out bool Value)
        {
            Value = false;

            // Exactly one byte is required; any other length returns false with Value false.
            if (ByteArray.Length == 1)
            {
                Value = BitConverter.ToBoolean(ByteArray, 0);
                return true;
            }

            return false;
        }
    }
}

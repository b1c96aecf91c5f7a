/*
 * Holds one sensor's on/off flag with its one-byte encoding and keeps the two in step, whichever
 * side is set. Setting Value writes 1 or 0, and setting Bytes reads the first byte. The static
 * TryParse decodes a received array without any instance.
 */
using System;
namespace FendeNex
{
    internal class SensorEnableSetting
    {
        private bool value;
        private byte[] bytes;

        public bool Value
        {
            get
            {
                return value;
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

        public SensorEnableSetting()
        {
            this.value = false;
            this.bytes = new byte[1];
        }

        public static bool TryParse(byte[] ByteArray, out bool Value)
        {
            Value = false;

            // Only a one-byte array is accepted; any other length returns false.
            if (ByteArray.Length == 1)
            {
                Value = BitConverter.ToBoolean(ByteArray, 0);
                return true;
            }

            return false;
        }
    }
}

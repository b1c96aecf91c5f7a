/*
 * Computes checksums over bytes. Crc8 is a right-shifting 8-bit CRC with polynomial 0x8c, and
 * Crc16 is a left-shifting 16-bit register with polynomial 0x8005 whose output is bit-reversed.
 * Each class can take a whole array in its constructor, or start empty and take one byte at a time
 * through Accumulate. The framing code writes Crc8 over the header and data bytes into a frame's
 * checksum byte and checks incoming frames against it.
 */
using System;

namespace EvvoVik
{
    public class Crc8
    {
        static readonly byte polynomialConstant = 0x8c;
        private byte value;

        public byte Value { get => value; set => this.value = value; }

        // ==============================================================
        // Constructor
        // ==============================================================
        public Crc8(byte[] InputArray, int InputCount)
        {
            value = 0;
            byte InputValue;

            // Only the first InputCount bytes are read, and a count of zero or below leaves the
            // value at 0. For example, the single byte 0x01 yields 0x5E.
            for (uint i = 0; i < InputCount; i++)
            {
                InputValue = InputArray[i];

                for (int j = 0; j < 8; j++)
                {
                    // Bits are taken least significant first; when the register's low bit differs
                    // from the input bit, the shifted register is XORed with the polynomial.
                    if (((value ^ InputValue) & 1) != 0)
                    {
                        value >>= 1;
                        value ^= polynomialConstant;
                    }
                    else
                    {
                        value >>= 1;
                    }
                    InputValue >>= 1;
                }
            }
        }
        //-----------------------------------------------------------------------------
        public Crc8()
        {
            value = 0;
        }
        //-----------------------------------------------------------------------------
        public byte Accumulate(byte InputValue)
        {
            // Runs the same bit loop as the array constructor on the current value, so a new Crc8
            // fed byte by byte gives the same result as the array form.
            for (int j = 0; j < 8; j++)
            {
                if (((value ^ InputValue) & 1) != 0)
                {
                    value >>= 1;
                    value ^= polynomialConstant;
                }
                else
                {
                    value >>= 1;
                }
                InputValue >>= 1;
            }
            return value;
        }
    }

    public class Crc16
    {
        static readonly UInt16 polynomialConstant = 0x8005;
        private UInt16 value;
        private UInt16 result;

        public ushort Value { get => value; set => this.value = value; }

        // ==============================================================
        // Constructor
        // ==============================================================
        public Crc16(byte[] InputArray, int InputCount)
        {
            result = 0;

            uint arrayIndex = 0;
            // Each byte's bits are shifted into the low end of the register starting from bit 0,
            // and a 1 shifted out of bit 15 applies the polynomial.
            for (; InputCount > 0; InputCount--)
            {
                for (byte i = 0; i < 8; i++)
                {
                    int carry = result >> 15;
                    result <<= 1;
                    result |= (UInt16)((InputArray[arrayIndex] >> i) & 0x01);
                    if (carry == 1)
                    {
                        result ^= polynomialConstant;
                    }
                }
                arrayIndex++;
            }

            // Sixteen more zero bits push the message through the register, so the remainder also
            // covers the last input byte.
            for (int i = 0; i < 16; i++)
            {
                int carry = result >> 15;
                result <<= 1;
                if (carry == 1)
                {
                    result ^= polynomialConstant;
                }
            }

            value = 0;
            // The result is bit-reversed into value, so bit 15 of the register becomes bit 0.
            for (int i = 0; i < 16; i++)
            {
                if ((result & (1 << (15 - i))) != 0)
                {
                    value |= (UInt16)(1 << i);
                }
            }
        }

        //-----------------------------------------------------------------------------

        public Crc16()
        {
            value = 0;
        }
        //-----------------------------------------------------------------------------
        public UInt16 Accumulate(byte InputValue)
        {
            for (byte i = 0; i < 8; i++)
            {
                int carry = result >> 15;
                result <<= 1;
                result |= (UInt16)((InputValue >> i) & 0x01);
                if (carry == 1)
                {
                    result ^= polynomialConstant;
                }
            }

            // Augmenting and reversing a copy leaves the running register untouched, so more bytes
            // can still be accumulated after a value is read.
            UInt16 augmented = result;
            for (int i = 0; i < 16; i++)
            {
                int carry = augmented >> 15;
                augmented <<= 1;
                if (carry == 1)
                {
                    augmented ^= polynomialConstant;
                }
            }

            value = 0;
            for (int i = 0; i < 16; i++)
            {
                if ((augmented & (1 << (15 - i))) != 0)
                {
                    value |= (UInt16)(1 << i);
                }
            }


            return value;
        }
    }
}

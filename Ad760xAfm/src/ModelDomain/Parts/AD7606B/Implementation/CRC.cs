/*
 * Computes CRC checksums over sample words and a register word. Calculate stores the inputs, Setup
 * turns them into strings of hex digits, and CalculateAllCrc runs either CalculateCrc or
 * CalculateRegisterCrc on those strings. CalculateCrc is a 16-bit bitwise shift register that
 * reads four-digit words; CalculateRegisterCrc is an 8-bit one that reads two-digit bytes. Setup
 * and CalculateAllCrc share the per-call fields and branch on the same interface and line-count
 * tests, so each CRC reads the strings Setup has just built. When interface check is on, fixed
 * test patterns replace the samples, and their values are also written to the output.
 */
using System;
using System.Globalization;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    /// <summary>
    /// All working state lives in fields for the length of one Calculate call, so calls on a single
    /// instance must not overlap.
    /// </summary>
    internal class CrcAd7606B : ICrc
    {
        #region Fields
        /// <summary>
        /// Set at the start of Calculate and cleared to null at its end; Setup reads it, so Setup
        /// only works when called from inside Calculate.
        /// </summary>
        private CrcInputs input;
        /// <summary>
        /// A new object is created on each call; Setup writes the interface-check words into it and
        /// CalculateAllCrc writes the CRC values.
        /// </summary>
        private CrcOutputs output;

        /// <summary>
        /// Concatenated hex strings fed to CalculateCrc, one per data output line; OneChannel also
        /// serves the parallel interface. They keep text from earlier calls, but only the strings
        /// rebuilt by the current Setup are read afterwards.
        /// </summary>
        private string crcInputDataOneChannel;
        private string crcInputDataTwoChannels1, crcInputDataTwoChannels2;
        private string crcInputDataFourChannels1, crcInputDataFourChannels2, crcInputDataFourChannels3, crcInputDataFourChannels4;
        /// <summary>
        /// Hex text of the register word, formatted with at least four digits whatever the status
        /// append setting, and built only for the serial interface.
        /// </summary>
        private string crcInputRegisterData;

        /// <summary>
        /// Numeric format strings for each sample: "X8" pads to eight uppercase hex digits (32
        /// bits), "X6" to six (24 bits) and "X4" to four (16 bits). The width decides how many
        /// 16-bit words CalculateCrc consumes.
        /// </summary>
        private string parallelFormatting;
        private string serialFormatting;

        /// <summary>
        /// Copies of the input switches taken by Setup, so that CalculateAllCrc can branch on the
        /// same values Setup used.
        /// </summary>
        private CrcInterface crcInterface;
        private CrcNumberOfDoutLines numberOfDouts;
        private bool interfaceCheck;
        private bool statusAppend;
        #endregion

        #region Interface methods
        /// <summary>
        /// Returns a fresh CrcOutputs on each call. When the input is inactive, no CRC is computed,
        /// and the result carries only Valid = true with every other member left at its default.
        /// </summary>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            input = _crcInputs;
            output = new CrcOutputs();

            if (input.Active)
            {
                Setup();
                CalculateAllCrc();
            }

            output.Valid = true;
            input = null;

            return output;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Picks which CRCs to compute from the mode fields set by Setup. The serial interface gets
        /// one CRC per active output line plus the register CRC; any line count other than One or
        /// Two is treated as four lines, matching Setup's final else branch. The parallel interface
        /// yields a single CRC over all eight words.
        /// </summary>
        private void CalculateAllCrc()
        {
            if (crcInterface == CrcInterface.Serial)
            {
                if (numberOfDouts == CrcNumberOfDoutLines.One)
                {
                    output.OneSdoACrc = CalculateCrc(crcInputDataOneChannel, false);
                }
                else if (numberOfDouts == CrcNumberOfDoutLines.Two)
                {
                    output.TwoSdoACrc = CalculateCrc(crcInputDataTwoChannels1, false);
                    output.TwoSdoBCrc = CalculateCrc(crcInputDataTwoChannels2, false);
                }
                else
                {
                    output.FourSdoACrc = CalculateCrc(crcInputDataFourChannels1, false);
                    output.FourSdoBCrc = CalculateCrc(crcInputDataFourChannels2, false);
                    output.FourSdoCCrc = CalculateCrc(crcInputDataFourChannels3, false);
                    output.FourSdoDCrc = CalculateCrc(crcInputDataFourChannels4, false);
                }

                // The register CRC is computed for every serial line count, from the word
                // formatted at the end of Setup.
                output.RegisterDataCrc = CalculateRegisterCrc(crcInputRegisterData, false);
            }
            else
            {
                output.ParallelCrc = CalculateCrc(crcInputDataOneChannel, false);
            }
        }

        /// <summary>
        /// Copies the mode switches, picks the hex width of each sample, then builds the strings
        /// for the selected interface and line count. Samples on one line are concatenated in index
        /// order, so the CRC covers them as one continuous bit stream. For example, two 24-bit
        /// samples "123456" and "789ABC" become "123456789ABC", which CalculateCrc reads as the
        /// three words 1234, 5678 and 9ABC.
        /// </summary>
        private void Setup()
        {
            crcInterface = input.Interface;
            numberOfDouts = input.NumberOfDoutLines;
            interfaceCheck = input.InterfaceCheck;
            statusAppend = input.StatusAppend;

            // Status append widens each sample: parallel words to 32 bits and serial words to 24
            // bits; without it both use 16 bits. Every resulting string length is a multiple of
            // four digits: 8×8 for parallel, and 8×6, 4×6 or 2×6 for serial, or 8×4 without status
            // append.
            if (statusAppend)
            {
                parallelFormatting = "X8";
                serialFormatting = "X6";
            }
            else
            {
                parallelFormatting = "X4";
                serialFormatting = "X4";
            }

            // The parallel path ignores the line count; all eight words go into one string.
            if (crcInterface == CrcInterface.Parallel)
            {
                // Normal mode: the values Parallel0 to Parallel7, in order, each padded to the
                // parallel width.
                if (!interfaceCheck)
                {
                    crcInputDataOneChannel = input.Parallel0.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel1.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel2.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel3.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel4.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel5.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel6.ToString(parallelFormatting);
                    crcInputDataOneChannel += input.Parallel7.ToString(parallelFormatting);
                }
                else
                {
                    // Interface-check mode: fixed patterns replace the samples, and each pattern
                    // is also parsed back into InterfaceCheck0 to InterfaceCheck7 so the caller
                    // gets the word values alongside the CRC. Each pattern's length must match the
                    // current width (four digits without status append, eight with it) to keep the
                    // string a multiple of four digits.
                    if (!statusAppend)
                    {
                        crcInputDataOneChannel = "ACCA";
                        output.InterfaceCheck0 = int.Parse("ACCA", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC5";
                        output.InterfaceCheck1 = int.Parse("5CC5", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A";
                        output.InterfaceCheck2 = int.Parse("A33A", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5335";
                        output.InterfaceCheck3 = int.Parse("5335", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC";
                        output.InterfaceCheck4 = int.Parse("CAAC", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C";
                        output.InterfaceCheck5 = int.Parse("C55C", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA3";
                        output.InterfaceCheck6 = int.Parse("3AA3", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3553";
                        output.InterfaceCheck7 = int.Parse("3553", NumberStyles.HexNumber);
                    }
                    else
                    {
                        // With status append, each pattern carries a four-digit suffix counting 0
                        // to 7. int.Parse with HexNumber reads all eight digits as a 32-bit
                        // pattern, so words whose first digit is 8 or above, such as this one,
                        // come out negative.
                        crcInputDataOneChannel = "ACCA0000";
                        output.InterfaceCheck0 = int.Parse("ACCA0000", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC50001";
                        output.InterfaceCheck1 = int.Parse("5CC50001", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A0002";
                        output.InterfaceCheck2 = int.Parse("A33A0002", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "53350003";
                        output.InterfaceCheck3 = int.Parse("53350003", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC0004";
                        output.InterfaceCheck4 = int.Parse("CAAC0004", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C0005";
                        output.InterfaceCheck5 = int.Parse("C55C0005", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA30006";
                        output.InterfaceCheck6 = int.Parse("3AA30006", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "35530007";
                        output.InterfaceCheck7 = int.Parse("35530007", NumberStyles.HexNumber);
                    }
                }
            }
            else if (numberOfDouts == CrcNumberOfDoutLines.One)
            {
                // Serial interface with one output line: all eight samples, OneSdoA0 to OneSdoA7,
                // go on line A, padded to the serial width.
                if (!interfaceCheck)
                {
                    crcInputDataOneChannel = input.OneSdoA0.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA1.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA2.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA3.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA4.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA5.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA6.ToString(serialFormatting);
                    crcInputDataOneChannel += input.OneSdoA7.ToString(serialFormatting);
                }
                else
                {
                    // These are the same patterns as the parallel check. With status append they
                    // are six digits with a two-digit suffix from 00 to 07, so every parsed value
                    // fits in an int as a positive number.
                    if (!statusAppend)
                    {
                        crcInputDataOneChannel = "ACCA";
                        output.InterfaceCheck0 = int.Parse("ACCA", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC5";
                        output.InterfaceCheck1 = int.Parse("5CC5", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A";
                        output.InterfaceCheck2 = int.Parse("A33A", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5335";
                        output.InterfaceCheck3 = int.Parse("5335", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC";
                        output.InterfaceCheck4 = int.Parse("CAAC", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C";
                        output.InterfaceCheck5 = int.Parse("C55C", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA3";
                        output.InterfaceCheck6 = int.Parse("3AA3", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3553";
                        output.InterfaceCheck7 = int.Parse("3553", NumberStyles.HexNumber);
                    }
                    else
                    {
                        crcInputDataOneChannel = "ACCA00";
                        output.InterfaceCheck0 = int.Parse("ACCA00", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC501";
                        output.InterfaceCheck1 = int.Parse("5CC501", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A02";
                        output.InterfaceCheck2 = int.Parse("A33A02", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "533503";
                        output.InterfaceCheck3 = int.Parse("533503", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC04";
                        output.InterfaceCheck4 = int.Parse("CAAC04", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C05";
                        output.InterfaceCheck5 = int.Parse("C55C05", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA306";
                        output.InterfaceCheck6 = int.Parse("3AA306", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "355307";
                        output.InterfaceCheck7 = int.Parse("355307", NumberStyles.HexNumber);
                    }
                }
            }
            else if (numberOfDouts == CrcNumberOfDoutLines.Two)
            {
                // Two lines: samples 0 to 3 of line A go into the first string and those of line B
                // into the second, each in order.
                if (!interfaceCheck)
                {
                    crcInputDataTwoChannels1 = input.TwoSdoA0.ToString(serialFormatting);
                    crcInputDataTwoChannels1 += input.TwoSdoA1.ToString(serialFormatting);
                    crcInputDataTwoChannels1 += input.TwoSdoA2.ToString(serialFormatting);
                    crcInputDataTwoChannels1 += input.TwoSdoA3.ToString(serialFormatting);
                    crcInputDataTwoChannels2 = input.TwoSdoB0.ToString(serialFormatting);
                    crcInputDataTwoChannels2 += input.TwoSdoB1.ToString(serialFormatting);
                    crcInputDataTwoChannels2 += input.TwoSdoB2.ToString(serialFormatting);
                    crcInputDataTwoChannels2 += input.TwoSdoB3.ToString(serialFormatting);
                }
                else
                {
                    // Patterns are split four per line: the first four on line A and the last four
                    // on line B, with InterfaceCheck numbering running 0 to 7 across both lines.
                    if (!statusAppend)
                    {
                        crcInputDataTwoChannels1 = "ACCA";
                        output.InterfaceCheck0 = int.Parse("ACCA", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "5CC5";
                        output.InterfaceCheck1 = int.Parse("5CC5", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "A33A";
                        output.InterfaceCheck2 = int.Parse("A33A", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "5335";
                        output.InterfaceCheck3 = int.Parse("5335", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 = "CAAC";
                        output.InterfaceCheck4 = int.Parse("CAAC", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "C55C";
                        output.InterfaceCheck5 = int.Parse("C55C", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "3AA3";
                        output.InterfaceCheck6 = int.Parse("3AA3", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "3553";
                        output.InterfaceCheck7 = int.Parse("3553", NumberStyles.HexNumber);
                    }
                    else
                    {
                        crcInputDataTwoChannels1 = "ACCA00";
                        output.InterfaceCheck0 = int.Parse("ACCA00", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "5CC501";
                        output.InterfaceCheck1 = int.Parse("5CC501", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "A33A02";
                        output.InterfaceCheck2 = int.Parse("A33A02", NumberStyles.HexNumber);
                        crcInputDataTwoChannels1 += "533503";
                        output.InterfaceCheck3 = int.Parse("533503", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 = "CAAC04";
                        output.InterfaceCheck4 = int.Parse("CAAC04", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "C55C05";
                        output.InterfaceCheck5 = int.Parse("C55C05", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "3AA306";
                        output.InterfaceCheck6 = int.Parse("3AA306", NumberStyles.HexNumber);
                        crcInputDataTwoChannels2 += "355307";
                        output.InterfaceCheck7 = int.Parse("355307", NumberStyles.HexNumber);
                    }
                }
            }
            else
            {
                // Four lines, meaning any value other than One or Two: two samples per line, for
                // lines A to D.
                if (!interfaceCheck)
                {
                    crcInputDataFourChannels1 = input.FourSdoA0.ToString(serialFormatting);
                    crcInputDataFourChannels1 += input.FourSdoA1.ToString(serialFormatting);
                    crcInputDataFourChannels2 = input.FourSdoB0.ToString(serialFormatting);
                    crcInputDataFourChannels2 += input.FourSdoB1.ToString(serialFormatting);
                    crcInputDataFourChannels3 = input.FourSdoC0.ToString(serialFormatting);
                    crcInputDataFourChannels3 += input.FourSdoC1.ToString(serialFormatting);
                    crcInputDataFourChannels4 = input.FourSdoD0.ToString(serialFormatting);
                    crcInputDataFourChannels4 += input.FourSdoD1.ToString(serialFormatting);
                }
                else
                {
                    // Patterns are split two per line, in the order A, B, C, D.
                    if (!statusAppend)
                    {
                        crcInputDataFourChannels1 = "ACCA";
                        output.InterfaceCheck0 = int.Parse("ACCA", NumberStyles.HexNumber);
                        crcInputDataFourChannels1 += "5CC5";
                        output.InterfaceCheck1 = int.Parse("5CC5", NumberStyles.HexNumber);
                        crcInputDataFourChannels2 = "A33A";
                        output.InterfaceCheck2 = int.Parse("A33A", NumberStyles.HexNumber);
                        crcInputDataFourChannels2 += "5335";
                        output.InterfaceCheck3 = int.Parse("5335", NumberStyles.HexNumber);
                        crcInputDataFourChannels3 = "CAAC";
                        output.InterfaceCheck4 = int.Parse("CAAC", NumberStyles.HexNumber);
                        crcInputDataFourChannels3 += "C55C";
                        output.InterfaceCheck5 = int.Parse("C55C", NumberStyles.HexNumber);
                        crcInputDataFourChannels4 = "3AA3";
                        output.InterfaceCheck6 = int.Parse("3AA3", NumberStyles.HexNumber);
                        crcInputDataFourChannels4 += "3553";
                        output.InterfaceCheck7 = int.Parse("3553", NumberStyles.HexNumber);
                    }
                    else
                    {
                        crcInputDataFourChannels1 = "ACCA00";
                        output.InterfaceCheck0 = int.Parse("ACCA00", NumberStyles.HexNumber);
                        crcInputDataFourChannels1 += "5CC501";
                        output.InterfaceCheck1 = int.Parse("5CC501", NumberStyles.HexNumber);
                        crcInputDataFourChannels2 = "A33A02";
                        output.InterfaceCheck2 = int.Parse("A33A02", NumberStyles.HexNumber);
                        crcInputDataFourChannels2 += "533503";
                        output.InterfaceCheck3 = int.Parse("533503", NumberStyles.HexNumber);
                        crcInputDataFourChannels3 = "CAAC04";
                        output.InterfaceCheck4 = int.Parse("CAAC04", NumberStyles.HexNumber);
                        crcInputDataFourChannels3 += "C55C05";
                        output.InterfaceCheck5 = int.Parse("C55C05", NumberStyles.HexNumber);
                        crcInputDataFourChannels4 = "3AA306";
                        output.InterfaceCheck6 = int.Parse("3AA306", NumberStyles.HexNumber);
                        crcInputDataFourChannels4 += "355307";
                        output.InterfaceCheck7 = int.Parse("355307", NumberStyles.HexNumber);
                    }
                }
            }

            // Only the serial interface gets a register CRC, so for parallel the register string
            // is left as it was.
            if (crcInterface == CrcInterface.Serial)
                crcInputRegisterData = input.RegisterData.ToString("X4");
        }
        #endregion

        #region CRC calculation methods
        /// <summary>
        /// Computes a 16-bit CRC over a string of hex digits read four at a time as 16-bit words,
        /// with each word fed most significant bit first. The input length must be a multiple of
        /// four, or Substring throws on the last partial word. Empty input returns the initial
        /// register: 0, or 65535 when _initialShiftRegister is true. Every caller in this class
        /// passes false.
        /// </summary>
        public int CalculateCrc(string _input, bool _initialShiftRegister)
        {
            int i, j;
            int[] shiftRegister = new int[16];
            UInt16 data; int feedbackBit; int result = 0;

            // Register element i holds the coefficient of x^i; the initial state is all zeros or
            // all ones.
            for (i = 0; i < 16; i++)
            {
                if (_initialShiftRegister)
                {
                    shiftRegister[i] = 1;
                }
                else
                {
                    shiftRegister[i] = 0;
                }
            }

            for (i = 0; i < _input.Length; i += 4)
            {
                // Four hex digits parse into an unsigned 16-bit word, so every value from 0000 to
                // FFFF fits.
                data = UInt16.Parse(_input.Substring(i, 4), NumberStyles.HexNumber);
                for (j = 0; j < 16; j++)
                {
                    // data > 0x7FFF is true exactly when bit 15, the current most significant data
                    // bit, is set.
                    if (data > 0x7FFF)
                    {
                        feedbackBit = 1;
                    }
                    else
                    {
                        feedbackBit = 0;
                    }
                    // The feedback bit is the incoming data bit XOR the register's top bit.
                    feedbackBit = feedbackBit ^ shiftRegister[15];
                    // Moves the next data bit into bit 15. The mask keeps the value inside 16 bits
                    // so that Convert.ToUInt16 does not overflow; for example, 0xFFFF << 1 is
                    // 0x1FFFE before masking.
                    data = Convert.ToUInt16((data << 1) & 0xFFFF);
                    // The shift runs in place from bit 15 downward. Each line reads a lower bit
                    // that has not been overwritten yet, so reversing the order would feed new
                    // values into later bits. Feedback enters bits 0, 1, 3, 4, 6, 8, 10, 12, 13
                    // and 14, which is the polynomial 0x755B with the x^16 term implied.
                    shiftRegister[15] = shiftRegister[14];
                    shiftRegister[14] = shiftRegister[13] ^ feedbackBit;
                    shiftRegister[13] = shiftRegister[12] ^ feedbackBit;
                    shiftRegister[12] = shiftRegister[11] ^ feedbackBit;
                    shiftRegister[11] = shiftRegister[10];
                    shiftRegister[10] = shiftRegister[9] ^ feedbackBit;
                    shiftRegister[9] = shiftRegister[8];
                    shiftRegister[8] = shiftRegister[7] ^ feedbackBit;
                    shiftRegister[7] = shiftRegister[6];
                    shiftRegister[6] = shiftRegister[5] ^ feedbackBit;
                    shiftRegister[5] = shiftRegister[4];
                    shiftRegister[4] = shiftRegister[3] ^ feedbackBit;
                    shiftRegister[3] = shiftRegister[2] ^ feedbackBit;
                    shiftRegister[2] = shiftRegister[1];
                    shiftRegister[1] = shiftRegister[0] ^ feedbackBit;
                    shiftRegister[0] = feedbackBit;
                }
            }

            // Packs the register into an int with shiftRegister[0] as the least significant bit.
            // For example, if only bits 0 and 15 are set, the result is 1 + 32768 = 32769.
            for (i = 0; i < 16; i++)
            {
                result += shiftRegister[i] * Convert.ToUInt16(Math.Pow(2, i));
            }

            return result;
        }

        /// <summary>
        /// Computes an 8-bit CRC over the register word text, read two hex digits at a time, with
        /// each byte fed most significant bit first. The next-state formulas XOR the feedback into
        /// bits 0, 1 and 2, which is the polynomial x^8 + x^2 + x + 1. Like CalculateCrc, it starts
        /// from all zeros or all ones and returns the register packed with bit 0 as the least
        /// significant bit.
        /// </summary>
        public int CalculateRegisterCrc(string _input, bool _initialShiftRegister)
        {
            int i, j;
            // bitMask[j] isolates bit j of a byte.
            int[] bitMask = new[] { 1, 2, 4, 8, 16, 32, 64, 128 };
            int LSB, bit;
            int[] nextShiftRegister = new int[8];
            int[] shiftRegister = new int[8];
            sbyte d;
            int result = 0;

            for (i = 0; i < 8; i++)
            {
                if (_initialShiftRegister)
                {
                    shiftRegister[i] = 1;
                }
                else
                {
                    shiftRegister[i] = 0;
                }
            }

            // For the four-digit string built in Setup, Length / 2 is 2, so i takes the values 0
            // and 2 and both bytes are processed.
            for (i = 0; i <= _input.Length / 2; i += 2)
            {
                // sbyte.Parse with HexNumber accepts "80" through "FF" as negative values. The
                // two's-complement bit pattern stays the same, so masking with bitMask[j] still picks
                // out the right bit.
                d = sbyte.Parse(_input.Substring(i, 2), NumberStyles.HexNumber);
                // j runs from 7 down to 0, so the bits of each byte enter the register most
                // significant first.
                for (j = 7; j >= 0; j--)
                {
                    // bit is either 0 or 2^j; shifting right by j reduces it to 0 or 1.
                    bit = d & bitMask[j];
                    LSB = bit >> j;

                    // All new bits are first computed into nextShiftRegister from the old state,
                    // so, unlike in CalculateCrc, the copy below can run in any order. The
                    // feedback is old bit 7 XOR the data bit.
                    nextShiftRegister[0] = shiftRegister[7] ^ LSB;
                    nextShiftRegister[1] = shiftRegister[0] ^ shiftRegister[7] ^ LSB;
                    nextShiftRegister[2] = shiftRegister[1] ^ shiftRegister[7] ^ LSB;
                    nextShiftRegister[3] = shiftRegister[2];
                    nextShiftRegister[4] = shiftRegister[3];
                    nextShiftRegister[5] = shiftRegister[4];
                    nextShiftRegister[6] = shiftRegister[5];
                    nextShiftRegister[7] = shiftRegister[6];

                    for (int k = 7; k >= 0; k--)
                    {
                        shiftRegister[k] = nextShiftRegister[k];
                    }
                }
            }

            // Packs the register with bit 0 as the least significant bit, giving a value from 0 to
            // 255.
            for (i = 0; i < 8; i++)
            {
                result += shiftRegister[i] * Convert.ToUInt16(Math.Pow(2, i));
            }

            return result;
        }
        #endregion
    }
}

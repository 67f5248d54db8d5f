/*
 * Computes 16-bit CRCs over the conversion words of each data output line, plus an 8-bit CRC over
 * register data for the serial interface. Calculate first lets Setup turn the inputs, or a fixed
 * set of interface-check words, into hex strings held in fields. CalculateAllCrc then picks the
 * strings that match the interface and line count and passes each to CalculateCrc or
 * CalculateRegisterCrc. Both CRC routines run a bit-level shift register over the string two hex
 * digits at a time, most significant bit first, and here always start from all zeros.
 */
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using System;
using System.Globalization;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class CrcAd7606C_16 : ICrc
    {
        /// <summary>
        /// Set only while Calculate runs; Setup reads it and Calculate sets it back to null before
        /// returning.
        /// </summary>
        private CrcInputs input;
        /// <summary>
        /// Created at the start of each Calculate; Setup also writes the interface-check words into
        /// it, so it must exist before Setup runs.
        /// </summary>
        private CrcOutputs output;

        /// <summary>
        /// Hex strings built by Setup and read by CalculateAllCrc. They are never cleared, so
        /// strings from an earlier call remain, but only the ones rebuilt for the current interface
        /// and line count are read. The two format strings give each word 4, 6 or 8 hex digits.
        /// </summary>
        string crcInputDataOneChannel, crcInputDataTwoChannels1, crcInputDataTwoChannels2, crcInputDataFourChannels1, crcInputDataFourChannels2, crcInputDataFourChannels3, crcInputDataFourChannels4, crcInputDataEightChannels1, crcInputDataEightChannels2, crcInputDataEightChannels3, crcInputDataEightChannels4,
          crcInputDataEightChannels5, crcInputDataEightChannels6, crcInputDataEightChannels7, crcInputDataEightChannels8, crcInputRegisterData, parallelFormatting, serialFormatting;
        /// <summary>
        /// Copies of the input settings taken by Setup, so the CRC pass reads these fields rather
        /// than the input object.
        /// </summary>
        CommonTypes.CrcInterface crcInterface;
        CommonTypes.CrcNumberOfDoutLines numberOfDouts;
        bool interfaceCheck, statusAppend;

        
        /// <summary>
        /// When the input is inactive nothing is computed, and the returned object carries only its
        /// default values with Valid set to true. Setup must run before CalculateAllCrc, because
        /// the latter reads only the fields Setup fills.
        /// </summary>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            input = _crcInputs;

            output = new CrcOutputs();

            if(input.Active)
            { 
                Setup();
                CalculateAllCrc();
            }

            output.Valid = true;
            input = null;
            return output;
        }
        /// <summary>
        /// The serial interface gets one 16-bit CRC per data output line plus the register CRC; the
        /// parallel interface gets a single CRC over all eight words. Any line count other than
        /// one, two or four is handled as eight.
        /// </summary>
        private void CalculateAllCrc()
        {
            if (crcInterface == CommonTypes.CrcInterface.Serial)
            {
                if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.One)
                {
                    output.OneSdoACrc = CalculateCrc(crcInputDataOneChannel, false);
                }
                else if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.Two)
                {
                    output.TwoSdoACrc = CalculateCrc(crcInputDataTwoChannels1, false);
                    output.TwoSdoBCrc = CalculateCrc(crcInputDataTwoChannels2, false);
                }
                else if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.Four)
                {
                    output.FourSdoACrc = CalculateCrc(crcInputDataFourChannels1, false);
                    output.FourSdoBCrc = CalculateCrc(crcInputDataFourChannels2, false);
                    output.FourSdoCCrc = CalculateCrc(crcInputDataFourChannels3, false);
                    output.FourSdoDCrc = CalculateCrc(crcInputDataFourChannels4, false);
                }
                else
                {
                    output.EightSdoACrc = CalculateCrc(crcInputDataEightChannels1, false);
                    output.EightSdoBCrc = CalculateCrc(crcInputDataEightChannels2, false);
                    output.EightSdoCCrc = CalculateCrc(crcInputDataEightChannels3, false);
                    output.EightSdoDCrc = CalculateCrc(crcInputDataEightChannels4, false);
                    output.EightSdoECrc = CalculateCrc(crcInputDataEightChannels5, false);
                    output.EightSdoFCrc = CalculateCrc(crcInputDataEightChannels6, false);
                    output.EightSdoGCrc = CalculateCrc(crcInputDataEightChannels7, false);
                    output.EightSdoHCrc = CalculateCrc(crcInputDataEightChannels8, false);
                }

                // Register data goes through the 8-bit routine, over the four hex digits Setup
                // made from it.
                output.RegisterDataCrc = CalculateRegisterCrc(crcInputRegisterData, false);
            }
            else
            {
                // The parallel string is kept in the same field that the one-line serial case
                // uses.
                output.ParallelCrc = CalculateCrc(crcInputDataOneChannel, false);
            }
        }
        /// <summary>
        /// Chooses the hex width of each word, then builds the data strings, either from the input
        /// words or, when interface check is on, from fixed words that are also stored in the
        /// output as integers. For one, two, four or eight lines, the same eight words are split
        /// eight, four, two or one per line, kept in order.
        /// </summary>
        private void Setup()
        {
            crcInterface = input.Interface;
            numberOfDouts = input.NumberOfDoutLines;
            interfaceCheck = input.InterfaceCheck;
            statusAppend = input.StatusAppend;

            // With status appended, a parallel word becomes eight hex digits and a serial word
            // six; without it both are four. E.g. a word 0x1A gives 0000001A, 00001A or 001A.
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

            // Parallel input always fills the one-channel string, and the register data string is
            // not rebuilt for it.
            if (crcInterface == CommonTypes.CrcInterface.Parallel)
            {
                // The eight words are joined in order 0 to 7, so four-digit words give a
                // 32-character string: 16 bytes, or 128 bit steps in CalculateCrc.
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
                    // Interface check replaces the input words with fixed ones. Each one is
                    // appended to the string and also parsed back into the matching output field,
                    // so the string and the output hold the same words.
                    if (!statusAppend)
                    {
                        crcInputDataOneChannel = "ACCA";
                        output.InterfaceCheck0 = Int32.Parse("ACCA", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC5";
                        output.InterfaceCheck1 = Int32.Parse("5CC5", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A";
                        output.InterfaceCheck2 = Int32.Parse("A33A", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5335";
                        output.InterfaceCheck3 = Int32.Parse("5335", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC";
                        output.InterfaceCheck4 = Int32.Parse("CAAC", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C";
                        output.InterfaceCheck5 = Int32.Parse("C55C", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA3";
                        output.InterfaceCheck6 = Int32.Parse("3AA3", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3553";
                        output.InterfaceCheck7 = Int32.Parse("3553", NumberStyles.HexNumber);
                    }
                    else
                    {
                        // With status append, each fixed word is followed by its position 0 to 7
                        // as four hex digits, which fits the eight-digit parallel width.
                        crcInputDataOneChannel = "ACCA0000";
                        output.InterfaceCheck0 = Int32.Parse("ACCA0000", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "5CC50001";
                        output.InterfaceCheck1 = Int32.Parse("5CC50001", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "A33A0002";
                        output.InterfaceCheck2 = Int32.Parse("A33A0002", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "53350003";
                        output.InterfaceCheck3 = Int32.Parse("53350003", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "CAAC0004";
                        output.InterfaceCheck4 = Int32.Parse("CAAC0004", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "C55C0005";
                        output.InterfaceCheck5 = Int32.Parse("C55C0005", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "3AA30006";
                        output.InterfaceCheck6 = Int32.Parse("3AA30006", NumberStyles.HexNumber);
                        crcInputDataOneChannel += "35530007";
                        output.InterfaceCheck7 = Int32.Parse("35530007", NumberStyles.HexNumber);
                    }
                }
            }
            else
            {
                // Serial words use the six-digit width when status is appended, and the four-digit
                // width otherwise.
                if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.One)
                {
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
                        if (!statusAppend)
                        {
                            crcInputDataOneChannel = "ACCA";
                            output.InterfaceCheck0 = Int32.Parse("ACCA", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "5CC5";
                            output.InterfaceCheck1 = Int32.Parse("5CC5", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "A33A";
                            output.InterfaceCheck2 = Int32.Parse("A33A", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "5335";
                            output.InterfaceCheck3 = Int32.Parse("5335", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "CAAC";
                            output.InterfaceCheck4 = Int32.Parse("CAAC", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "C55C";
                            output.InterfaceCheck5 = Int32.Parse("C55C", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "3AA3";
                            output.InterfaceCheck6 = Int32.Parse("3AA3", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "3553";
                            output.InterfaceCheck7 = Int32.Parse("3553", NumberStyles.HexNumber);
                        }
                        else
                        {
                            // Here the position is two hex digits, which fits the six-digit serial
                            // width.
                            crcInputDataOneChannel = "ACCA00";
                            output.InterfaceCheck0 = Int32.Parse("ACCA00", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "5CC501";
                            output.InterfaceCheck1 = Int32.Parse("5CC501", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "A33A02";
                            output.InterfaceCheck2 = Int32.Parse("A33A02", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "533503";
                            output.InterfaceCheck3 = Int32.Parse("533503", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "CAAC04";
                            output.InterfaceCheck4 = Int32.Parse("CAAC04", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "C55C05";
                            output.InterfaceCheck5 = Int32.Parse("C55C05", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "3AA306";
                            output.InterfaceCheck6 = Int32.Parse("3AA306", NumberStyles.HexNumber);
                            crcInputDataOneChannel += "355307";
                            output.InterfaceCheck7 = Int32.Parse("355307", NumberStyles.HexNumber);
                        }
                    }
                }
                else if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.Two)
                {
                    // With two lines, words 0 to 3 go to the first string and words 4 to 7 to the
                    // second; the fixed check words below are split the same way.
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
                        if (!statusAppend)
                        {
                            crcInputDataTwoChannels1 = "ACCA";
                            output.InterfaceCheck0 = Int32.Parse("ACCA", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "5CC5";
                            output.InterfaceCheck1 = Int32.Parse("5CC5", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "A33A";
                            output.InterfaceCheck2 = Int32.Parse("A33A", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "5335";
                            output.InterfaceCheck3 = Int32.Parse("5335", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 = "CAAC";
                            output.InterfaceCheck4 = Int32.Parse("CAAC", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "C55C";
                            output.InterfaceCheck5 = Int32.Parse("C55C", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "3AA3";
                            output.InterfaceCheck6 = Int32.Parse("3AA3", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "3553";
                            output.InterfaceCheck7 = Int32.Parse("3553", NumberStyles.HexNumber);
                        }
                        else
                        {
                            crcInputDataTwoChannels1 = "ACCA00";
                            output.InterfaceCheck0 = Int32.Parse("ACCA00", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "5CC501";
                            output.InterfaceCheck1 = Int32.Parse("5CC501", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "A33A02";
                            output.InterfaceCheck2 = Int32.Parse("A33A02", NumberStyles.HexNumber);
                            crcInputDataTwoChannels1 += "533503";
                            output.InterfaceCheck3 = Int32.Parse("533503", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 = "CAAC04";
                            output.InterfaceCheck4 = Int32.Parse("CAAC04", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "C55C05";
                            output.InterfaceCheck5 = Int32.Parse("C55C05", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "3AA306";
                            output.InterfaceCheck6 = Int32.Parse("3AA306", NumberStyles.HexNumber);
                            crcInputDataTwoChannels2 += "355307";
                            output.InterfaceCheck7 = Int32.Parse("355307", NumberStyles.HexNumber);
                        }
                    }
                }
                else if (numberOfDouts == CommonTypes.CrcNumberOfDoutLines.Four)
                {
                    // With four lines each string holds two consecutive words.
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
                        if (!statusAppend)
                        {
                            crcInputDataFourChannels1 = "ACCA";
                            output.InterfaceCheck0 = Int32.Parse("ACCA", NumberStyles.HexNumber);
                            crcInputDataFourChannels1 += "5CC5";
                            output.InterfaceCheck1 = Int32.Parse("5CC5", NumberStyles.HexNumber);
                            crcInputDataFourChannels2 = "A33A";
                            output.InterfaceCheck2 = Int32.Parse("A33A", NumberStyles.HexNumber);
                            crcInputDataFourChannels2 += "5335";
                            output.InterfaceCheck3 = Int32.Parse("5335", NumberStyles.HexNumber);
                            crcInputDataFourChannels3 = "CAAC";
                            output.InterfaceCheck4 = Int32.Parse("CAAC", NumberStyles.HexNumber);
                            crcInputDataFourChannels3 += "C55C";
                            output.InterfaceCheck5 = Int32.Parse("C55C", NumberStyles.HexNumber);
                            crcInputDataFourChannels4 = "3AA3";
                            output.InterfaceCheck6 = Int32.Parse("3AA3", NumberStyles.HexNumber);
                            crcInputDataFourChannels4 += "3553";
                            output.InterfaceCheck7 = Int32.Parse("3553", NumberStyles.HexNumber);
                        }
                        else
                        {
                            crcInputDataFourChannels1 = "ACCA00";
                            output.InterfaceCheck0 = Int32.Parse("ACCA00", NumberStyles.HexNumber);
                            crcInputDataFourChannels1 += "5CC501";
                            output.InterfaceCheck1 = Int32.Parse("5CC501", NumberStyles.HexNumber);
                            crcInputDataFourChannels2 = "A33A02";
                            output.InterfaceCheck2 = Int32.Parse("A33A02", NumberStyles.HexNumber);
                            crcInputDataFourChannels2 += "533503";
                            output.InterfaceCheck3 = Int32.Parse("533503", NumberStyles.HexNumber);
                            crcInputDataFourChannels3 = "CAAC04";
                            output.InterfaceCheck4 = Int32.Parse("CAAC04", NumberStyles.HexNumber);
                            crcInputDataFourChannels3 += "C55C05";
                            output.InterfaceCheck5 = Int32.Parse("C55C05", NumberStyles.HexNumber);
                            crcInputDataFourChannels4 = "3AA306";
                            output.InterfaceCheck6 = Int32.Parse("3AA306", NumberStyles.HexNumber);
                            crcInputDataFourChannels4 += "355307";
                            output.InterfaceCheck7 = Int32.Parse("355307", NumberStyles.HexNumber);
                        }
                    }
                }
                else
                {
                    // With eight lines each string holds a single word, so each CRC covers just
                    // that one word.
                    if (!interfaceCheck)
                    {
                        crcInputDataEightChannels1 = input.EightSdoA0.ToString(serialFormatting);
                        crcInputDataEightChannels2 = input.EightSdoB0.ToString(serialFormatting);
                        crcInputDataEightChannels3 = input.EightSdoC0.ToString(serialFormatting);
                        crcInputDataEightChannels4 = input.EightSdoD0.ToString(serialFormatting);
                        crcInputDataEightChannels5 = input.EightSdoE0.ToString(serialFormatting);
                        crcInputDataEightChannels6 = input.EightSdoF0.ToString(serialFormatting);
                        crcInputDataEightChannels7 = input.EightSdoG0.ToString(serialFormatting);
                        crcInputDataEightChannels8 = input.EightSdoH0.ToString(serialFormatting);
                    }
                    else
                    {
                        // The fixed words are the same eight in every layout; only their grouping
                        // per line changes.
                        if (!statusAppend)
                        {
                            crcInputDataEightChannels1 = "ACCA";
                            output.InterfaceCheck0 = Int32.Parse("ACCA", NumberStyles.HexNumber);
                            crcInputDataEightChannels2 = "5CC5";
                            output.InterfaceCheck1 = Int32.Parse("5CC5", NumberStyles.HexNumber);
                            crcInputDataEightChannels3 = "A33A";
                            output.InterfaceCheck2 = Int32.Parse("A33A", NumberStyles.HexNumber);
                            crcInputDataEightChannels4 = "5335";
                            output.InterfaceCheck3 = Int32.Parse("5335", NumberStyles.HexNumber);
                            crcInputDataEightChannels5 = "CAAC";
                            output.InterfaceCheck4 = Int32.Parse("CAAC", NumberStyles.HexNumber);
                            crcInputDataEightChannels6 = "C55C";
                            output.InterfaceCheck5 = Int32.Parse("C55C", NumberStyles.HexNumber);
                            crcInputDataEightChannels7 = "3AA3";
                            output.InterfaceCheck6 = Int32.Parse("3AA3", NumberStyles.HexNumber);
                            crcInputDataEightChannels8 = "3553";
                            output.InterfaceCheck7 = Int32.Parse("3553", NumberStyles.HexNumber);
                        }
                        else
                        {
                            crcInputDataEightChannels1 = "ACCA00";
                            output.InterfaceCheck0 = Int32.Parse("ACCA00", NumberStyles.HexNumber);
                            crcInputDataEightChannels2 = "5CC501";
                            output.InterfaceCheck1 = Int32.Parse("5CC501", NumberStyles.HexNumber);
                            crcInputDataEightChannels3 = "A33A02";
                            output.InterfaceCheck2 = Int32.Parse("A33A02", NumberStyles.HexNumber);
                            crcInputDataEightChannels4 = "533503";
                            output.InterfaceCheck3 = Int32.Parse("533503", NumberStyles.HexNumber);
                            crcInputDataEightChannels5 = "CAAC04";
                            output.InterfaceCheck4 = Int32.Parse("CAAC04", NumberStyles.HexNumber);
                            crcInputDataEightChannels6 = "C55C05";
                            output.InterfaceCheck5 = Int32.Parse("C55C05", NumberStyles.HexNumber);
                            crcInputDataEightChannels7 = "3AA306";
                            output.InterfaceCheck6 = Int32.Parse("3AA306", NumberStyles.HexNumber);
                            crcInputDataEightChannels8 = "355307";
                            output.InterfaceCheck7 = Int32.Parse("355307", NumberStyles.HexNumber);
                        }
                    }
                }

                // Register data becomes four hex digits, i.e. two bytes for CalculateRegisterCrc.
                // It sits inside the serial branch, so a parallel call leaves this field as it
                // was.
                if (crcInterface == CommonTypes.CrcInterface.Serial) crcInputRegisterData = input.RegisterData.ToString("X4");
            }
        }
        /// <summary>
        /// Bit-serial 16-bit CRC. Each byte of the hex string is fed, most significant bit first,
        /// into a 16-cell shift register whose feedback is the data bit XOR cell 15; the cells are
        /// then read back as a number with cell 0 as bit 0. With a zero start, an input of only
        /// zero bytes leaves every cell zero and returns 0. The string needs an even number of hex
        /// digits, since an odd length makes the last Substring run past the end and throw.
        /// </summary>
        public int CalculateCrc(string _input, bool _initialShiftRegister)
        {
            int x, y;
            int[] mask = { 0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200, 0x400, 0x800, 0x1000, 0x2000, 0x4000, 0x8000 };
            int dataBit, maskedValue;
            int[] nextState = new int[16];
            int[] shiftRegister = new int[16];
            int dataFrame;
            int crc = 0;


            // False, as every caller here passes, starts all cells at 0; true starts them all at
            // 1.
            for (x = 0; x < 16; x++) // Initial state 0xFFFF or 0x0000
            {
                if (_initialShiftRegister)
                {
                    shiftRegister[x] = 1;
                }
                else
                {
                    shiftRegister[x] = 0;
                }
            }

            for (x = 0; x < _input.Length; x += 2)
            {
                // Two hex digits give one byte from 0 to 255; a non-hex character makes the parse
                // throw.
                dataFrame = Int32.Parse(_input.Substring(x, 2), NumberStyles.HexNumber); // The input is converted from String into INT
                // Counting y down from 7 feeds the most significant bit of the byte first.
                for (y = 7; y >= 0; y--)
                {
                    // mask[y] isolates bit y, and the shift turns it into 0 or 1.
                    maskedValue = dataFrame & mask[y];
                    dataBit = maskedValue >> y;

                    // Every next value is computed from the old register before any cell is
                    // overwritten; updating in place would let later cells see values already
                    // shifted in this step. Cells without the feedback term simply take the value
                    // of the cell below.
                    nextState[0] = dataBit ^ shiftRegister[15];
                    nextState[1] = dataBit ^ shiftRegister[0] ^ shiftRegister[15];
                    nextState[2] = shiftRegister[1];
                    nextState[3] = dataBit ^ shiftRegister[2] ^ shiftRegister[15];
                    nextState[4] = dataBit ^ shiftRegister[3] ^ shiftRegister[15];
                    nextState[5] = shiftRegister[4];
                    nextState[6] = dataBit ^ shiftRegister[5] ^ shiftRegister[15];
                    nextState[7] = shiftRegister[6];
                    nextState[8] = dataBit ^ shiftRegister[7] ^ shiftRegister[15];
                    nextState[9] = shiftRegister[8];
                    nextState[10] = dataBit ^ shiftRegister[9] ^ shiftRegister[15];
                    nextState[11] = shiftRegister[10];
                    nextState[12] = dataBit ^ shiftRegister[11] ^ shiftRegister[15];
                    nextState[13] = dataBit ^ shiftRegister[12] ^ shiftRegister[15];
                    nextState[14] = dataBit ^ shiftRegister[13] ^ shiftRegister[15];
                    nextState[15] = shiftRegister[14];

                    for (int i = 15; i >= 0; i--)
                    {
                        shiftRegister[i] = nextState[i];
                    }
                }
            }

            // Cell x has weight 2^x, e.g. only cells 0 and 15 set gives 1 + 32768 = 32769, so the
            // result lies in 0 to 65535.
            for (x = 0; x < 16; x++)
            {
                crc += shiftRegister[x] * Convert.ToUInt16(Math.Pow(2, x));
            }
            return crc;
        }
        /// <summary>
        /// 8-bit version used for register data. Three cells take the feedback (cell 7 XOR data
        /// bit) and the others shift up. It uses the same most-significant-first feed and the same
        /// read-back with cell 0 as bit 0.
        /// </summary>
        public int CalculateRegisterCrc(string _input, bool _initialShiftRegister)
        {
            int x, y;
            int[] mask = { 0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80 };
            int dataBit, maskedValue;
            int[] nextState = new int[8];
            int[] shiftRegister = new int[8];
            // Parsing two hex digits above 7F into an sbyte gives a negative value, but masking
            // bits 0 to 7 still yields the same bits, e.g. FF parses as -1 and every mask returns
            // its bit set.
            sbyte dataFrame;
            int crc = 0;

            for (x = 0; x < 8; x++) // Initial state 0xFF or 0x00
            {
                if (_initialShiftRegister)
                {
                    shiftRegister[x] = 1;
                }
                else
                {
                    shiftRegister[x] = 0;
                }
            }

            // For the four-digit register string the bound is 4 / 2 = 2, so x takes 0 and 2 and
            // both bytes are fed.
            for (x = 0; x <= _input.Length / 2; x += 2)
            {
                dataFrame = sbyte.Parse(_input.Substring(x, 2), NumberStyles.HexNumber); // The input is converted from String into INT
                for (y = 7; y >= 0; y--)
                {
                    maskedValue = dataFrame & mask[y];
                    dataBit = maskedValue >> y;

                    nextState[0] = shiftRegister[7] ^ dataBit;
                    nextState[1] = shiftRegister[0] ^ shiftRegister[7] ^ dataBit;
                    nextState[2] = shiftRegister[1] ^ shiftRegister[7] ^ dataBit;
                    nextState[3] = shiftRegister[2];
                    nextState[4] = shiftRegister[3];
                    nextState[5] = shiftRegister[4];
                    nextState[6] = shiftRegister[5];
                    nextState[7] = shiftRegister[6];

                    for (int i = 7; i >= 0; i--)
                    {
                        shiftRegister[i] = nextState[i];
                    }
                }
            }

            // Same weighting as the 16-bit routine, so the result lies in 0 to 255.
            for (x = 0; x < 8; x++)
            {
                crc += shiftRegister[x] * Convert.ToUInt16(Math.Pow(2, x));
            }

            return crc;
        }
    }
}

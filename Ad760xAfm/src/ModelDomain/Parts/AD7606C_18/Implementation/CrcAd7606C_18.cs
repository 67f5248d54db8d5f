/*
 * Computes CRC values over sampled data words. Calculate stores the inputs and creates a fresh
 * output object. Setup then copies the mode settings, writes the words of the chosen interface and
 * data-line count as fixed-width binary, joins them, and turns each joined string into an
 * even-length hexadecimal string held in an instance field. CalculateAllCrc passes each of those
 * strings through a bit-serial 16-bit CRC. On the serial interface it also runs an 8-bit CRC over
 * the register data. When the interface check is on, fixed pattern words replace the caller's
 * words and are also copied into the output, so the output must exist before Setup runs, and Setup
 * must finish before CalculateAllCrc reads the fields it filled.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using System.Numerics;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    /// <summary>
    /// Implementation information: CRC calculation for the AD7606C-18.
    /// </summary>
    internal class CrcAd7606C_18 : ICrc
    {

        #region Fields

        #region - Given or calculated -

        /// <summary>
        /// Holds the caller's inputs only while Calculate runs; Setup reads it, and Calculate sets
        /// it back to null before returning.
        /// </summary>
        private CrcInputs input;
        /// <summary>
        /// Result object for the current call; Setup writes the interface-check words into it and
        /// CalculateAllCrc writes the CRCs.
        /// </summary>
        private CrcOutputs output;

        /// <summary>
        /// Hex string for the parallel interface and also for serial mode with one data line; one
        /// field serves both because a call uses only one of the two modes.
        /// </summary>
        private string crcInputDataOneChannel;
        /// <summary>
        /// Serial mode with two data lines keeps one hex string per line, each built from four
        /// words of that line.
        /// </summary>
        private string crcInputDataTwoChannels1;
        private string crcInputDataTwoChannels2;
        /// <summary>
        /// Serial mode with four data lines keeps one hex string per line, each built from two
        /// words of that line.
        /// </summary>
        private string crcInputDataFourChannels1;
        private string crcInputDataFourChannels2;
        private string crcInputDataFourChannels3;
        private string crcInputDataFourChannels4;
        /// <summary>
        /// Serial mode with eight data lines keeps one hex string per line, each built from a
        /// single word.
        /// </summary>
        private string crcInputDataEightChannels1;
        private string crcInputDataEightChannels2;
        private string crcInputDataEightChannels3;
        private string crcInputDataEightChannels4;
        private string crcInputDataEightChannels5;
        private string crcInputDataEightChannels6;
        private string crcInputDataEightChannels7;
        private string crcInputDataEightChannels8;
        /// <summary>
        /// Register data as at least four uppercase hex digits, filled only for the serial
        /// interface and fed to the 8-bit CRC.
        /// </summary>
        private string crcInputRegisterData;

        /// <summary>
        /// Parallel words put the 18-bit value into the top of a 32-bit slot: it is padded on the
        /// left to 18 binary digits, then on the right to 32.
        /// </summary>
        private int parallelNumberOfBitsLeft;
        private int parallelNumberOfBitsRight;
        /// <summary>
        /// Width of each serial word in binary digits: 26 when status is appended and 18 otherwise.
        /// Serial words are joined with no extra padding between them.
        /// </summary>
        private int serialNumberOfBitsLeft;

        /// <summary>
        /// Copy of the interface choice; Setup and CalculateAllCrc both branch on it, so it must be
        /// set before either of them reads it.
        /// </summary>
        private CrcInterface crcInterface;
        /// <summary>
        /// Number of serial data lines. Any value other than One, Two or Four takes the eight-line
        /// path in both Setup and CalculateAllCrc.
        /// </summary>
        private CrcNumberOfDoutLines numberOfDouts;

        /// <summary>
        /// When true, Setup uses the fixed pattern words instead of the caller's data and also
        /// reports those words in the output.
        /// </summary>
        private bool interfaceCheck;
        /// <summary>
        /// Selects the 26-bit serial width and the pattern variant that has the extra hex digits.
        /// </summary>
        private bool statusAppend;

        #endregion

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// <para>Description: Calculates the corresponding CRC</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// </summary>
        public CrcOutputs Calculate(CrcInputs _crcInputs)
        {
            // Stored so that Setup can read the values without taking a parameter.
            input = _crcInputs;
            // Creating a new output each call means CRC fields for modes that this call does not
            // compute are not carried over from an earlier call.
            output= new CrcOutputs();

            // When inactive, neither Setup nor CalculateAllCrc runs, and the returned object holds
            // only what its constructor sets plus Valid.
            if (input.Active)
            {
                // Setup has to come first: CalculateAllCrc only reads the hex strings that Setup
                // has just prepared for the same mode.
                Setup();
                CalculateAllCrc();
            }

            // Valid is set on both the active and the inactive path.
            output.Valid = true;

            // Only the input reference is dropped. The hex string fields keep the last call's
            // data, but the next active call rewrites every field that its own mode reads.
            input = null;
            
            return output;
        }

        #endregion

        #region Private

        /// <summary>
        /// <para>Description: Calculates all required CRCs</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>* For more details see WR-062-1167. </para>
        /// </summary>
        private void CalculateAllCrc()
        {
            // These branches mirror those in Setup, so each field read here was written during the
            // same call.
            if(crcInterface==CrcInterface.Serial)
            {
                if(numberOfDouts==CrcNumberOfDoutLines.One)
                {
                    // A single line carries all eight words, so one CRC covers them. Passing false
                    // starts the shift register at all zeros.
                    output.OneSdoACrc = CalculateCrc(crcInputDataOneChannel,false);
                }
                else if(numberOfDouts == CrcNumberOfDoutLines.Two)
                {
                    // Each data line gets its own CRC over the four words it carries.
                    output.TwoSdoACrc = CalculateCrc(crcInputDataTwoChannels1, false);
                    output.TwoSdoBCrc = CalculateCrc(crcInputDataTwoChannels2, false);
                }
                else if(numberOfDouts == CrcNumberOfDoutLines.Four)
                {
                    // Four lines, each with its own CRC over its two words.
                    output.FourSdoACrc = CalculateCrc(crcInputDataFourChannels1, false);
                    output.FourSdoBCrc = CalculateCrc(crcInputDataFourChannels2, false);
                    output.FourSdoCCrc = CalculateCrc(crcInputDataFourChannels3, false);
                    output.FourSdoDCrc = CalculateCrc(crcInputDataFourChannels4, false);
                }
                else 
                {
                    // This else also takes any line count that is not One, Two or Four, which
                    // matches the final else in Setup. Each line's CRC covers one word.
                    output.EightSdoACrc = CalculateCrc(crcInputDataEightChannels1, false);
                    output.EightSdoBCrc = CalculateCrc(crcInputDataEightChannels2, false);
                    output.EightSdoCCrc = CalculateCrc(crcInputDataEightChannels3, false);
                    output.EightSdoDCrc = CalculateCrc(crcInputDataEightChannels4, false);
                    output.EightSdoECrc = CalculateCrc(crcInputDataEightChannels5, false);
                    output.EightSdoFCrc = CalculateCrc(crcInputDataEightChannels6, false);
                    output.EightSdoGCrc = CalculateCrc(crcInputDataEightChannels7, false);
                    output.EightSdoHCrc = CalculateCrc(crcInputDataEightChannels8, false);
                }

                // The 8-bit register CRC is computed only on the serial interface, and it runs
                // after the data CRCs for whichever line count is in use.
                output.RegisterDataCrc = CalculateRegisterCrc(crcInputRegisterData,false);
            }
            else
            {
                // The parallel interface gets one 16-bit CRC over all eight words, which Setup has
                // already joined into crcInputDataOneChannel.
                output.ParallelCrc = CalculateCrc(crcInputDataOneChannel, false);
            }
        }

        /// <summary>
        /// <para>Description: Prepares the CRC input data for the selected interface</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// </summary>
        private void Setup()
        {
            // Mode settings are copied out of input first, because the rest of Setup and all of
            // CalculateAllCrc branch on these fields.
            crcInterface = input.Interface;
            numberOfDouts = input.NumberOfDoutLines;
            interfaceCheck = input.InterfaceCheck;
            statusAppend = input.StatusAppend;

            // Setting the number of bits to make the concatenation of the parallel data
            parallelNumberOfBitsLeft = 18;
            // Example: Parallel0 = 1 becomes 17 zeros, then a 1, then 14 zeros, which is hex
            // 00004000, so the value sits in the top 18 of 32 bits.
            parallelNumberOfBitsRight = 32;

            // Appending status widens each serial word by 8 bits, from 18 to 26.
            if(statusAppend)
                serialNumberOfBitsLeft = 26;
            else
                serialNumberOfBitsLeft = 18;

            // The parallel interface ignores numberOfDouts. All eight words are joined into one
            // string whatever the line count is.
            if (crcInterface == CrcInterface.Parallel)
            {
                if(!interfaceCheck)
                {
                    // Each word becomes exactly 32 binary digits when the value fits in 18 bits.
                    // Eight words give 256 bits, which is at most 64 hex digits.
                    crcInputDataOneChannel = Convert.ToString(input.Parallel0, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel1, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel2, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel3, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel4, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel5, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel6, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');
                    crcInputDataOneChannel += Convert.ToString(input.Parallel7, 2).PadLeft(parallelNumberOfBitsLeft, '0').PadRight(parallelNumberOfBitsRight, '0');

                    // The conversion drops leading zero nibbles. This does not change the CRC,
                    // because while the register is all zeros, feeding in zero bits keeps it at
                    // zero.
                    crcInputDataOneChannel = ConvertBigBinaryToHex(crcInputDataOneChannel);
                    // CalculateCrc reads two hex digits at a time, so an odd length gets a leading
                    // "0". Example: "ABC" becomes "0ABC", which is read as the bytes 0A and BC.
                    if (crcInputDataOneChannel.Length % 2 != 0)
                        crcInputDataOneChannel = "0" + crcInputDataOneChannel;
                }
                else
                {
                    if(!statusAppend)
                    {
                        // Setting the hard-coded interface check pattern in one channel
                        crcInputDataOneChannel = "AB328000";
                        // The pattern is already written as eight 8-digit hex words, 64 digits in
                        // total. That is an even length, so it needs neither binary conversion nor
                        // padding.
                        crcInputDataOneChannel += "57314000";
                        crcInputDataOneChannel += "A8CE8000";
                        crcInputDataOneChannel += "54CD4000";
                        crcInputDataOneChannel += "32AB0000";
                        crcInputDataOneChannel += "31570000";
                        crcInputDataOneChannel += "CEA8C000";
                        crcInputDataOneChannel += "CD54C000";

                        // The same eight words are reported in the output. Parsing an 8-digit hex
                        // string into Int32 treats it as two's complement, so words whose first
                        // digit is 8 to F come out negative.
                        output.InterfaceCheck0 = Int32.Parse("AB328000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("57314000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("A8CE8000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("54CD4000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("32AB0000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("31570000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("CEA8C000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("CD54C000", System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        // Setting the hard-coded interface check pattern in one channel
                        crcInputDataOneChannel = "AB328000";
                        // This variant differs from the non-status pattern only in the last hex
                        // digit of each word.
                        crcInputDataOneChannel += "57314001";
                        crcInputDataOneChannel += "A8CE8002";
                        crcInputDataOneChannel += "54CD4003";
                        crcInputDataOneChannel += "32AB0004";
                        crcInputDataOneChannel += "31570005";
                        crcInputDataOneChannel += "CEA8C006";
                        crcInputDataOneChannel += "CD54C007";

                        // The output again gets the same eight words that were placed into the CRC
                        // string.
                        output.InterfaceCheck0 = Int32.Parse("AB328000", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("57314001", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("A8CE8002", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("54CD4003", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("32AB0004", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("31570005", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("CEA8C006", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("CD54C007", System.Globalization.NumberStyles.HexNumber);
                    }
                }
            }
            else if (numberOfDouts == CrcNumberOfDoutLines.One)
            {
                // Serial words go through the same path as parallel ones: binary, join, hex, even
                // length. The only difference is the serial word width and that there is no right
                // padding.
                if(!interfaceCheck)
                {
                    // Example: with an 18-bit width, the value 5 becomes fifteen zeros followed by
                    // 101. Eight words give 144 bits, at most 36 hex digits; with a 26-bit width
                    // they give 208 bits, at most 52 digits.
                    crcInputDataOneChannel = Convert.ToString(input.OneSdoA0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA1, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA2, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA3, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA4, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA5, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA6, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataOneChannel += Convert.ToString(input.OneSdoA7, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    // Leading zero bytes lost here do not change the result, because
                    // CalculateAllCrc starts the register at zero.
                    crcInputDataOneChannel = ConvertBigBinaryToHex(crcInputDataOneChannel);
                    if (crcInputDataOneChannel.Length % 2 != 0)
                        crcInputDataOneChannel = "0" + crcInputDataOneChannel;
                }
                else
                {
                    if(!statusAppend)
                    {
                        // Serial pattern words are given as hex but are written out in binary at
                        // the serial width, so they are packed exactly the way real data words
                        // would be.
                        crcInputDataOneChannel = Convert.ToString(Convert.ToInt32("2ACCA", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("15CC5", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("2A33A", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("15335", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("0CAAC", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("0C55C", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("33AA3", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("33553", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The reported check words are the same eight values, taken directly from
                        // hex and not from the binary string.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC5", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("15335", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA3", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("33553", System.Globalization.NumberStyles.HexNumber);

                        // Conversion happens after the outputs are set. The two steps are
                        // independent, so their order does not matter here.
                        crcInputDataOneChannel = ConvertBigBinaryToHex(crcInputDataOneChannel);
                        if (crcInputDataOneChannel.Length % 2 != 0)
                            crcInputDataOneChannel = "0" + crcInputDataOneChannel;
                    }
                    else
                    {
                        // Status-append patterns have seven hex digits. For example, 2ACCA00 needs
                        // 26 binary digits and 15CC501 needs 25, which is padded to 26.
                        crcInputDataOneChannel = Convert.ToString(Convert.ToInt32("2ACCA00", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("15CC501", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("2A33A02", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("1533503", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("0CAAC04", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("0C55C05", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("33AA306", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataOneChannel += Convert.ToString(Convert.ToInt32("3355307", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // These seven-digit values fit within Int32, so all of them parse as
                        // positive numbers.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA00", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC501", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A02", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("1533503", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC04", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C05", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA306", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("3355307", System.Globalization.NumberStyles.HexNumber);

                        // After this step the one-line pattern string is even-length hex, ready
                        // for CalculateCrc.
                        crcInputDataOneChannel = ConvertBigBinaryToHex(crcInputDataOneChannel);
                        if (crcInputDataOneChannel.Length % 2 != 0)
                            crcInputDataOneChannel = "0" + crcInputDataOneChannel;
                    }
                }
            }
            else if(numberOfDouts == CrcNumberOfDoutLines.Two)
            {
                // With two lines, the words of each line are joined separately, so each line's CRC
                // covers only its own four words.
                if(!interfaceCheck)
                {
                    // Line A: four 18-bit words give 72 bits, which is at most 18 hex digits. With
                    // 26-bit words they give 104 bits, at most 26 digits.
                    crcInputDataTwoChannels1 = Convert.ToString(input.TwoSdoA0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels1 += Convert.ToString(input.TwoSdoA1, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels1 += Convert.ToString(input.TwoSdoA2, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels1 += Convert.ToString(input.TwoSdoA3, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    // Line B is built the same way from its own four words.
                    crcInputDataTwoChannels2 = Convert.ToString(input.TwoSdoB0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels2 += Convert.ToString(input.TwoSdoB1, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels2 += Convert.ToString(input.TwoSdoB2, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataTwoChannels2 += Convert.ToString(input.TwoSdoB3, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    // Each line's string gets its own conversion and its own even-length padding.
                    crcInputDataTwoChannels1 = ConvertBigBinaryToHex(crcInputDataTwoChannels1);
                    if (crcInputDataTwoChannels1.Length % 2 != 0)
                        crcInputDataTwoChannels1 = "0" + crcInputDataTwoChannels1;

                    // Same conversion and padding for line B.
                    crcInputDataTwoChannels2 = ConvertBigBinaryToHex(crcInputDataTwoChannels2);
                    if (crcInputDataTwoChannels2.Length % 2 != 0)
                        crcInputDataTwoChannels2 = "0" + crcInputDataTwoChannels2;
                }
                else
                {
                    if(!statusAppend)
                    {
                        // The eight pattern words are split in order: the first four go to line A
                        // and the last four to line B.
                        crcInputDataTwoChannels1 = Convert.ToString(Convert.ToInt32("2ACCA", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("15CC5", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("2A33A", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("15335", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataTwoChannels2 = Convert.ToString(Convert.ToInt32("0CAAC", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("0C55C", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("33AA3", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("33553", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The reported check words are the same eight values as in the one-line
                        // case, whatever the line count.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC5", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("15335", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA3", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("33553", System.Globalization.NumberStyles.HexNumber);

                        // Converted and padded the same way as real data for line A.
                        crcInputDataTwoChannels1 = ConvertBigBinaryToHex(crcInputDataTwoChannels1);
                        if (crcInputDataTwoChannels1.Length % 2 != 0)
                            crcInputDataTwoChannels1 = "0" + crcInputDataTwoChannels1;

                        // Line B receives the same conversion and padding.
                        crcInputDataTwoChannels2 = ConvertBigBinaryToHex(crcInputDataTwoChannels2);
                        if (crcInputDataTwoChannels2.Length % 2 != 0)
                            crcInputDataTwoChannels2 = "0" + crcInputDataTwoChannels2;
                    }
                    else
                    {
                        // Status-append pattern split the same way: the first four words go to
                        // line A.
                        crcInputDataTwoChannels1 = Convert.ToString(Convert.ToInt32("2ACCA00", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("15CC501", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("2A33A02", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels1 += Convert.ToString(Convert.ToInt32("1533503", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The remaining four status-append words go to line B.
                        crcInputDataTwoChannels2 = Convert.ToString(Convert.ToInt32("0CAAC04", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("0C55C05", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("33AA306", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataTwoChannels2 += Convert.ToString(Convert.ToInt32("3355307", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // Reported values match the one-line status-append case.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA00", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC501", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A02", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("1533503", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC04", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C05", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA306", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("3355307", System.Globalization.NumberStyles.HexNumber);

                        // Both line strings are converted after the outputs are set, as in the
                        // other pattern branches.
                        crcInputDataTwoChannels1 = ConvertBigBinaryToHex(crcInputDataTwoChannels1);
                        if (crcInputDataTwoChannels1.Length % 2 != 0)
                            crcInputDataTwoChannels1 = "0" + crcInputDataTwoChannels1;

                        crcInputDataTwoChannels2 = ConvertBigBinaryToHex(crcInputDataTwoChannels2);
                        if (crcInputDataTwoChannels2.Length % 2 != 0)
                            crcInputDataTwoChannels2 = "0" + crcInputDataTwoChannels2;
                    }
                }
            }
            else if(numberOfDouts == CrcNumberOfDoutLines.Four)
            {
                // With four lines, each line joins two words.
                if(!interfaceCheck)
                {
                    // Two 18-bit words give 36 bits, which is at most 9 hex digits. That odd count
                    // is padded to 10. With 26-bit words they give 52 bits, which is 13 digits,
                    // padded to 14.
                    crcInputDataFourChannels1 = Convert.ToString(input.FourSdoA0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataFourChannels1 += Convert.ToString(input.FourSdoA1, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    crcInputDataFourChannels2 = Convert.ToString(input.FourSdoB0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataFourChannels2 += Convert.ToString(input.FourSdoB1, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    crcInputDataFourChannels3 = Convert.ToString(input.FourSdoC0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataFourChannels3 += Convert.ToString(input.FourSdoC1, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    crcInputDataFourChannels4 = Convert.ToString(input.FourSdoD0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataFourChannels4 += Convert.ToString(input.FourSdoD1, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    // Each of the four strings is converted and padded on its own.
                    crcInputDataFourChannels1 = ConvertBigBinaryToHex(crcInputDataFourChannels1);
                    if (crcInputDataFourChannels1.Length % 2 != 0)
                        crcInputDataFourChannels1 = "0" + crcInputDataFourChannels1;

                    crcInputDataFourChannels2 = ConvertBigBinaryToHex(crcInputDataFourChannels2);
                    if (crcInputDataFourChannels2.Length % 2 != 0)
                        crcInputDataFourChannels2 = "0" + crcInputDataFourChannels2;

                    crcInputDataFourChannels3 = ConvertBigBinaryToHex(crcInputDataFourChannels3);
                    if (crcInputDataFourChannels3.Length % 2 != 0)
                        crcInputDataFourChannels3 = "0" + crcInputDataFourChannels3;

                    crcInputDataFourChannels4 = ConvertBigBinaryToHex(crcInputDataFourChannels4);
                    if (crcInputDataFourChannels4.Length % 2 != 0)
                        crcInputDataFourChannels4 = "0" + crcInputDataFourChannels4;
                }
                else
                {
                    if(!statusAppend)
                    {
                        // Pattern words are paired in order: words 0 and 1 go to line A, 2 and 3
                        // to B, 4 and 5 to C, and 6 and 7 to D.
                        crcInputDataFourChannels1 = Convert.ToString(Convert.ToInt32("2ACCA", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels1 += Convert.ToString(Convert.ToInt32("15CC5", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels2 = Convert.ToString(Convert.ToInt32("2A33A", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels2 += Convert.ToString(Convert.ToInt32("15335", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels3 = Convert.ToString(Convert.ToInt32("0CAAC", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels3 += Convert.ToString(Convert.ToInt32("0C55C", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels4 = Convert.ToString(Convert.ToInt32("33AA3", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels4 += Convert.ToString(Convert.ToInt32("33553", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The same eight reported words as in the one- and two-line cases.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC5", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("15335", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA3", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("33553", System.Globalization.NumberStyles.HexNumber);
                        
                        // Conversion and even-length padding for each pattern line.
                        crcInputDataFourChannels1 = ConvertBigBinaryToHex(crcInputDataFourChannels1);
                        if (crcInputDataFourChannels1.Length % 2 != 0)
                            crcInputDataFourChannels1 = "0" + crcInputDataFourChannels1;

                        crcInputDataFourChannels2 = ConvertBigBinaryToHex(crcInputDataFourChannels2);
                        if (crcInputDataFourChannels2.Length % 2 != 0)
                            crcInputDataFourChannels2 = "0" + crcInputDataFourChannels2;

                        crcInputDataFourChannels3 = ConvertBigBinaryToHex(crcInputDataFourChannels3);
                        if (crcInputDataFourChannels3.Length % 2 != 0)
                            crcInputDataFourChannels3 = "0" + crcInputDataFourChannels3;

                        crcInputDataFourChannels4 = ConvertBigBinaryToHex(crcInputDataFourChannels4);
                        if (crcInputDataFourChannels4.Length % 2 != 0)
                            crcInputDataFourChannels4 = "0" + crcInputDataFourChannels4;
                    }
                    else
                    {
                        // Status-append pattern paired across the four lines in the same order.
                        crcInputDataFourChannels1 = Convert.ToString(Convert.ToInt32("2ACCA00", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels1 += Convert.ToString(Convert.ToInt32("15CC501", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels2 = Convert.ToString(Convert.ToInt32("2A33A02", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels2 += Convert.ToString(Convert.ToInt32("1533503", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels3 = Convert.ToString(Convert.ToInt32("0CAAC04", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels3 += Convert.ToString(Convert.ToInt32("0C55C05", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        crcInputDataFourChannels4 = Convert.ToString(Convert.ToInt32("33AA306", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataFourChannels4 += Convert.ToString(Convert.ToInt32("3355307", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // Reported status-append words match the other line counts.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA00", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC501", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A02", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("1533503", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC04", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C05", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA306", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("3355307", System.Globalization.NumberStyles.HexNumber);

                        // Each status-append line string is converted and padded separately.
                        crcInputDataFourChannels1 = ConvertBigBinaryToHex(crcInputDataFourChannels1);
                        if (crcInputDataFourChannels1.Length % 2 != 0)
                            crcInputDataFourChannels1 = "0" + crcInputDataFourChannels1;

                        crcInputDataFourChannels2 = ConvertBigBinaryToHex(crcInputDataFourChannels2);
                        if (crcInputDataFourChannels2.Length % 2 != 0)
                            crcInputDataFourChannels2 = "0" + crcInputDataFourChannels2;

                        crcInputDataFourChannels3 = ConvertBigBinaryToHex(crcInputDataFourChannels3);
                        if (crcInputDataFourChannels3.Length % 2 != 0)
                            crcInputDataFourChannels3 = "0" + crcInputDataFourChannels3;

                        crcInputDataFourChannels4 = ConvertBigBinaryToHex(crcInputDataFourChannels4);
                        if (crcInputDataFourChannels4.Length % 2 != 0)
                            crcInputDataFourChannels4 = "0" + crcInputDataFourChannels4;
                    }
                }
            }
            else
            {
                // This branch handles eight lines and any other line count. Each line carries one
                // word.
                if(!interfaceCheck)
                {
                    // A single 18-bit word is at most 5 hex digits and is padded to 6. A 26-bit
                    // word is at most 7 digits and is padded to 8.
                    crcInputDataEightChannels1 = Convert.ToString(input.EightSdoA0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels2 = Convert.ToString(input.EightSdoB0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels3 = Convert.ToString(input.EightSdoC0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels4 = Convert.ToString(input.EightSdoD0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels5 = Convert.ToString(input.EightSdoE0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels6 = Convert.ToString(input.EightSdoF0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels7 = Convert.ToString(input.EightSdoG0, 2).PadLeft(serialNumberOfBitsLeft, '0');
                    crcInputDataEightChannels8 = Convert.ToString(input.EightSdoH0, 2).PadLeft(serialNumberOfBitsLeft, '0');

                    // Same conversion and padding, repeated for each of the eight lines.
                    crcInputDataEightChannels1 = ConvertBigBinaryToHex(crcInputDataEightChannels1);
                    if (crcInputDataEightChannels1.Length % 2 != 0)
                        crcInputDataEightChannels1 = "0" + crcInputDataEightChannels1;

                    crcInputDataEightChannels2 = ConvertBigBinaryToHex(crcInputDataEightChannels2);
                    if (crcInputDataEightChannels2.Length % 2 != 0)
                        crcInputDataEightChannels2 = "0" + crcInputDataEightChannels2;

                    crcInputDataEightChannels3 = ConvertBigBinaryToHex(crcInputDataEightChannels3);
                    if (crcInputDataEightChannels3.Length % 2 != 0)
                        crcInputDataEightChannels3 = "0" + crcInputDataEightChannels3;

                    crcInputDataEightChannels4 = ConvertBigBinaryToHex(crcInputDataEightChannels4);
                    if (crcInputDataEightChannels4.Length % 2 != 0)
                        crcInputDataEightChannels4 = "0" + crcInputDataEightChannels4;

                    crcInputDataEightChannels5 = ConvertBigBinaryToHex(crcInputDataEightChannels5);
                    if (crcInputDataEightChannels5.Length % 2 != 0)
                        crcInputDataEightChannels5 = "0" + crcInputDataEightChannels5;

                    crcInputDataEightChannels6 = ConvertBigBinaryToHex(crcInputDataEightChannels6);
                    if (crcInputDataEightChannels6.Length % 2 != 0)
                        crcInputDataEightChannels6 = "0" + crcInputDataEightChannels6;

                    crcInputDataEightChannels7 = ConvertBigBinaryToHex(crcInputDataEightChannels7);
                    if (crcInputDataEightChannels7.Length % 2 != 0)
                        crcInputDataEightChannels7 = "0" + crcInputDataEightChannels7;

                    crcInputDataEightChannels8 = ConvertBigBinaryToHex(crcInputDataEightChannels8);
                    if (crcInputDataEightChannels8.Length % 2 != 0)
                        crcInputDataEightChannels8 = "0" + crcInputDataEightChannels8;
                }
                else
                {
                    if(!statusAppend)
                    {
                        // Each line receives one pattern word, in order: word 0 goes to line A and
                        // word 7 to line H.
                        crcInputDataEightChannels1 =Convert.ToString(Convert.ToInt32("2ACCA", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels2 = Convert.ToString(Convert.ToInt32("15CC5", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels3 = Convert.ToString(Convert.ToInt32("2A33A", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels4 = Convert.ToString(Convert.ToInt32("15335", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels5 = Convert.ToString(Convert.ToInt32("0CAAC", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels6 = Convert.ToString(Convert.ToInt32("0C55C", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels7 = Convert.ToString(Convert.ToInt32("33AA3", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels8 = Convert.ToString(Convert.ToInt32("33553", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The same reported check words as for every other serial line count.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC5", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("15335", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA3", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("33553", System.Globalization.NumberStyles.HexNumber);
                        
                        // Each single-word pattern string goes through the same conversion and
                        // padding as real data.
                        crcInputDataEightChannels1 = ConvertBigBinaryToHex(crcInputDataEightChannels1);
                        if (crcInputDataEightChannels1.Length % 2 != 0)
                            crcInputDataEightChannels1 = "0" + crcInputDataEightChannels1;

                        crcInputDataEightChannels2 = ConvertBigBinaryToHex(crcInputDataEightChannels2);
                        if (crcInputDataEightChannels2.Length % 2 != 0)
                            crcInputDataEightChannels2 = "0" + crcInputDataEightChannels2;

                        crcInputDataEightChannels3 = ConvertBigBinaryToHex(crcInputDataEightChannels3);
                        if (crcInputDataEightChannels3.Length % 2 != 0)
                            crcInputDataEightChannels3 = "0" + crcInputDataEightChannels3;

                        crcInputDataEightChannels4 = ConvertBigBinaryToHex(crcInputDataEightChannels4);
                        if (crcInputDataEightChannels4.Length % 2 != 0)
                            crcInputDataEightChannels4 = "0" + crcInputDataEightChannels4;

                        crcInputDataEightChannels5 = ConvertBigBinaryToHex(crcInputDataEightChannels5);
                        if (crcInputDataEightChannels5.Length % 2 != 0)
                            crcInputDataEightChannels5 = "0" + crcInputDataEightChannels5;

                        crcInputDataEightChannels6 = ConvertBigBinaryToHex(crcInputDataEightChannels6);
                        if (crcInputDataEightChannels6.Length % 2 != 0)
                            crcInputDataEightChannels6 = "0" + crcInputDataEightChannels6;

                        crcInputDataEightChannels7 = ConvertBigBinaryToHex(crcInputDataEightChannels7);
                        if (crcInputDataEightChannels7.Length % 2 != 0)
                            crcInputDataEightChannels7 = "0" + crcInputDataEightChannels7;

                        crcInputDataEightChannels8 = ConvertBigBinaryToHex(crcInputDataEightChannels8);
                        if (crcInputDataEightChannels8.Length % 2 != 0)
                            crcInputDataEightChannels8 = "0" + crcInputDataEightChannels8;
                    }
                    else
                    {
                        // Status-append pattern, one 26-bit word per line.
                        crcInputDataEightChannels1 = Convert.ToString(Convert.ToInt32("2ACCA00", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels2 = Convert.ToString(Convert.ToInt32("15CC501", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels3 = Convert.ToString(Convert.ToInt32("2A33A02", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels4 = Convert.ToString(Convert.ToInt32("1533503", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels5 = Convert.ToString(Convert.ToInt32("0CAAC04", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels6 = Convert.ToString(Convert.ToInt32("0C55C05", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels7 = Convert.ToString(Convert.ToInt32("33AA306", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');
                        crcInputDataEightChannels8 = Convert.ToString(Convert.ToInt32("3355307", 16), 2).PadLeft(serialNumberOfBitsLeft, '0');

                        // The reported words again match the serial status-append pattern.
                        output.InterfaceCheck0 = Int32.Parse("2ACCA00", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck1 = Int32.Parse("15CC501", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck2 = Int32.Parse("2A33A02", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck3 = Int32.Parse("1533503", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck4 = Int32.Parse("0CAAC04", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck5 = Int32.Parse("0C55C05", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck6 = Int32.Parse("33AA306", System.Globalization.NumberStyles.HexNumber);
                        output.InterfaceCheck7 = Int32.Parse("3355307", System.Globalization.NumberStyles.HexNumber);

                        // The last step before CalculateAllCrc reads these eight fields.
                        crcInputDataEightChannels1 = ConvertBigBinaryToHex(crcInputDataEightChannels1);
                        if (crcInputDataEightChannels1.Length % 2 != 0)
                            crcInputDataEightChannels1 = "0" + crcInputDataEightChannels1;

                        crcInputDataEightChannels2 = ConvertBigBinaryToHex(crcInputDataEightChannels2);
                        if (crcInputDataEightChannels2.Length % 2 != 0)
                            crcInputDataEightChannels2 = "0" + crcInputDataEightChannels2;

                        crcInputDataEightChannels3 = ConvertBigBinaryToHex(crcInputDataEightChannels3);
                        if (crcInputDataEightChannels3.Length % 2 != 0)
                            crcInputDataEightChannels3 = "0" + crcInputDataEightChannels3;

                        crcInputDataEightChannels4 = ConvertBigBinaryToHex(crcInputDataEightChannels4);
                        if (crcInputDataEightChannels4.Length % 2 != 0)
                            crcInputDataEightChannels4 = "0" + crcInputDataEightChannels4;

                        crcInputDataEightChannels5 = ConvertBigBinaryToHex(crcInputDataEightChannels5);
                        if (crcInputDataEightChannels5.Length % 2 != 0)
                            crcInputDataEightChannels5 = "0" + crcInputDataEightChannels5;

                        crcInputDataEightChannels6 = ConvertBigBinaryToHex(crcInputDataEightChannels6);
                        if (crcInputDataEightChannels6.Length % 2 != 0)
                            crcInputDataEightChannels6 = "0" + crcInputDataEightChannels6;

                        crcInputDataEightChannels7 = ConvertBigBinaryToHex(crcInputDataEightChannels7);
                        if (crcInputDataEightChannels7.Length % 2 != 0)
                            crcInputDataEightChannels7 = "0" + crcInputDataEightChannels7;

                        crcInputDataEightChannels8 = ConvertBigBinaryToHex(crcInputDataEightChannels8);
                        if (crcInputDataEightChannels8.Length % 2 != 0)
                            crcInputDataEightChannels8 = "0" + crcInputDataEightChannels8;
                    }
                }
            }
            // X4 gives at least four uppercase hex digits. For example, 0x1A2 becomes "01A2",
            // which CalculateRegisterCrc reads as the bytes 01 and A2.
            if (crcInterface == CrcInterface.Serial)
                crcInputRegisterData = input.RegisterData.ToString("X4");
        }

        /// <summary>
        /// <para>Description: Calculates the 16-bit CRC of a hexadecimal string</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>* For more details see WR-062-1167. </para>
        /// </summary>
        public int CalculateCrc(string _input, bool _initialShiftRegister)
        {
            // Bit-serial 16-bit CRC: it walks the hex string one byte at a time, most significant
            // bit first, and returns the register as an integer.
            int counter1, counter2;
            // Powers of two used as masks to pick out single bits of the current byte.
            int[] _inDigits = new[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };
            int inputBit, inputBitBin;
            // _Q is the current register state and Q is the next one. Two arrays are needed so
            // that every new bit is computed from the old state, not from bits already updated in
            // this step.
            int[] Q = new int[16], _Q = new int[16];
            int _in;
            // Built up at the end from the final register bits.
            int _crc = 0;
            
            // Shift Register initialization
            for (counter1 = 0; counter1 < 16; counter1++)
            {
                // True would start the register at all ones. Every call in this class passes
                // false, which is what makes leading zero bytes harmless.
                if (_initialShiftRegister)
                {
                    _Q[counter1] = 1;
                }
                else
                {
                    _Q[counter1] = 0;
                }
            }
            
            // Bits to be introduced
            for (counter1 = 0; counter1 < _input.Length; counter1 += 2)
            {
                // Reads one byte as two hex digits. The string must have an even length, because
                // Substring at the last position would otherwise run past the end and throw; Setup
                // prepends "0" to keep the length even.
                _in = Int32.Parse(_input.Substring(counter1, 2), System.Globalization.NumberStyles.HexNumber);

                // Bits enter from bit 7 down to bit 0, so each byte is fed most significant bit
                // first.
                for (counter2 = 7; counter2 >= 0; counter2--)
                {
                    // Masking leaves the chosen bit in place, and the shift then moves it down to
                    // 0 or 1.
                    inputBitBin = _in & _inDigits[counter2];
                    inputBit = inputBitBin >> counter2;
                    
                    //Pick previous o and shift to the left. 
                    //We need to use mathematical functions to calculate the new Binary representation.
                    //For more details see WR-059-6005.
                    Q[0] = (inputBit ^ _Q[15]);
                    // The feedback value is inputBit XOR the old top bit. It is XORed into
                    // positions 0, 1, 3, 4, 6, 8, 10, 12, 13 and 14, which gives the feedback mask
                    // 0x755B. Example: from a zero register, the byte "01" yields 0x755B, which is
                    // 30043.
                    Q[1] = (inputBit ^ _Q[0] ^ _Q[15]);
                    // Positions without a tap simply take the bit from the position below them.
                    Q[2] = _Q[1];
                    Q[3] = (inputBit ^ _Q[2] ^ _Q[15]);
                    Q[4] = (inputBit ^ _Q[3] ^ _Q[15]);
                    Q[5] = _Q[4];
                    Q[6] = (inputBit ^ _Q[5] ^ _Q[15]);
                    Q[7] = _Q[6];
                    Q[8] = (inputBit ^ _Q[7] ^ _Q[15]);
                    Q[9] = _Q[8];
                    Q[10] = (inputBit ^ _Q[9] ^ _Q[15]);
                    Q[11] = _Q[10];
                    Q[12] = (inputBit ^ _Q[11] ^ _Q[15]);
                    Q[13] = (inputBit ^ _Q[12] ^ _Q[15]);
                    Q[14] = (inputBit ^ _Q[13] ^ _Q[15]);
                    // The old top bit leaves the register here. It has already been used as
                    // feedback for every tapped position.
                    Q[15] = _Q[14];

                    //Update the Shift register
                    for (int counter3 = 15; counter3 >= 0; counter3--)
                    {
                        // The whole next state is copied into the current state only after all 16
                        // bits have been computed.
                        _Q[counter3] = Q[counter3];
                    }
                }
            }

            //CRC generation
            for (counter1 = 0; counter1 < 16; counter1++)
            {
                // _Q[i] is given weight 2^i, so _Q[15] is the most significant bit and the result
                // lies in the range 0 to 65535.
                _crc += _Q[counter1] * Convert.ToUInt16(Math.Pow(2, counter1));
            }

            return _crc;

        }

        /// <summary>
        /// <para>Description: Calculates the CRC for the Command register</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>* For more details see WR-062-1167. </para>
        /// </summary>
        public int CalculateRegisterCrc(string _input, bool _initialShiftRegister)
        {
            // Bit-serial 8-bit CRC over the register hex string. It follows the same scheme as
            // CalculateCrc but uses a shorter register.
            int counter1, counter2;
            // Masks for bits 0 to 7 of one byte.
            int[] _inDigits = new[] { 1, 2, 4, 8, 16, 32, 64, 128 };
            int inputBit, inputBitBin;
            // Next and current states are kept apart for the same reason as in CalculateCrc.
            int[] Q = new int[8], _Q = new int[8];
            // sbyte parsing with HexNumber accepts 80 to FF as negative values. Masking with 1 to
            // 128 keeps only the low eight bits after promotion to int, so each extracted bit
            // matches the unsigned byte.
            sbyte _in;
            int _crc = 0;

            // Shift Register initialization
            for (counter1 = 0; counter1 < 8; counter1++)
            {
                // Starts at all ones if true; the register CRC call in this class passes false.
                if (_initialShiftRegister)
                {
                    _Q[counter1] = 1;
                }
                else
                {
                    _Q[counter1] = 0;
                }
            }

            // Bits to be introduced
            for (counter1 = 0; counter1 <= _input.Length / 2; counter1 += 2)
            {
                    // For the four-digit string that Setup builds, Length / 2 is 2, so counter1
                    // takes the values 0 and 2 and both bytes are fed in, 01 then A2 for "01A2".
                    _in = SByte.Parse(_input.Substring(counter1, 2), System.Globalization.NumberStyles.HexNumber);

                // Most significant bit first, as in the 16-bit CRC.
                for (counter2 = 7; counter2 >= 0; counter2--)
                {
                    // Extracts one bit of the byte as 0 or 1.
                    inputBitBin = _in & _inDigits[counter2];
                    inputBit = inputBitBin >> counter2;

                    //Pick previous o and shift to the left. 
                    //We need to use mathematical functions to calculate the new Binary representation.
                    //For more details see WR-059-6005.
                    Q[0] = (_Q[7] ^ inputBit);
                    // The feedback value, the old top bit XOR the input bit, enters positions 0, 1
                    // and 2, which gives the feedback mask 0x07. Example: "0001" leaves the
                    // register at 7.
                    Q[1] = (_Q[0] ^ _Q[7] ^ inputBit);
                    Q[2] = (_Q[1] ^ _Q[7] ^ inputBit);
                    // Bits 3 to 7 only shift up one position.
                    Q[3] = _Q[2];
                    Q[4] = _Q[3];
                    Q[5] = _Q[4];
                    Q[6] = _Q[5];
                    Q[7] = _Q[6];

                    //Update the Shift register
                    for (int counter3 = 7; counter3 >= 0; counter3--)
                    {
                        // The state is committed only after every new bit has been computed from
                        // the old one.
                        _Q[counter3] = Q[counter3];
                    }
                }
            }

            //CRC generation
            for (counter1 = 0; counter1 < 8; counter1++)
            {
                // _Q[i] is given weight 2^i, so the result lies in the range 0 to 255.
                _crc += _Q[counter1] * Convert.ToUInt16(Math.Pow(2, counter1));
            }

            return _crc;

        }

        /// <summary>
        /// <para>Description: Convert a a binary represented as a BigInt to Hexadecimal.</para>
        /// <para>---------------------------------------------------------------------------------</para>
        /// <para>* The conversion won't work correctly if the leading digit is equals to zero, so add an aditional leading zero. </para>
        /// </summary>
        private string ConvertBigBinaryToHex(string _bigBinary)
        {
            // BigInteger is needed because the joined words can be up to 256 bits, far beyond any
            // built-in integer type.
            BigInteger output = BigInteger.Zero; //Define variable which will hold BigInteger output

            // Walks from the last character to the first. j indexes the string and i is the bit
            // weight, so the rightmost character is bit 0.
            for (int i = 0, j = _bigBinary.Length - 1; j >= 0; j--, i++) //Loop through input string backwards
            {
                // Only '1' adds a power of two; any other character counts as zero. Example: "101"
                // gives 4 + 1 = 5.
                if (_bigBinary[j] == '1') output += BigInteger.Pow(2, i); //If its one, raise 2 to the index and perform a binary addition
            }

            // "X" gives uppercase hex without leading zeros. BigInteger adds one leading "0" when
            // the top digit is 8 to F, so that the value reads as positive: 0xAB gives "0AB", and
            // zero gives "0". The callers then pad any odd length.
            return output.ToString("X");
        }

        #endregion

        #endregion

    }
}

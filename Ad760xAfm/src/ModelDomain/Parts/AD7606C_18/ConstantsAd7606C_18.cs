/*
 * Holds fixed parameters for the AD7606C-18 model: resolution, timing, supply current, register
 * limits, PGA poles, noise levels, gain and offset settings, pull-down currents, CRC check words,
 * open-detect values and common-mode limits per input range. Where a trailing comment gives a
 * scaled unit, the value itself is in base units, as with 0.00000055 for 550 ns. All members are
 * constants except offsetRegisterBits and convstDefaultWidth, which are static fields.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    internal static class ConstantsAd7606C_18
    {
        #region Adc Resolution
        internal const int numberOfBits = 18;
        #endregion

        #region Timings

        /// <summary>
        /// The 1 MHz rate and the 1 µs oversampling time are reciprocals.
        /// TransferFunctionAd7606C_16 uses the same 10⁶ and 10⁻⁶ as literals.
        /// </summary>
        internal const double internalSamplingFrequency = 1000000; //1MHz
        internal const double oversamplingTime = 0.000001; //1us
        internal const double conversionTime = 0.00000055; //550ns

        #endregion

        #region Device Parameters
        /// <summary>
        /// One period is added per padding count in each oversampling gap. With OSR 4 and the
        /// maximum padding of 15, 3 × 15 × 78.12 ns ≈ 3.52 µs is added to the sampling window.
        /// </summary>
        internal const double oversamplingPaddingClockPeriod = 0.00000007812; //78.12ns
        #endregion

        #region Idd

        internal const double conversionIdd = 0.07888; //78.88mA
        internal const double autoStandbyIdd = 0.0046; //4.6mA
        internal const double standbyIdd = 0.0076; //7.6mA

        #endregion

        #region Phase Delay
        /// <summary>
        /// At 1 µs per step, register values 0 to 255 cover delays from 0 to 255 µs.
        /// </summary>
        internal const int phaseDelayRegisterMaxValue = 255;
        internal const int phaseDelayRegisterMinValue = 0;

        internal const double phaseDelayCalibrationResolution = 0.000001; //1us
        internal const double phaseDelayRegisterResolution = 1;
        #endregion

        #region Oversampling ratio padding
        internal const double oversamplingPaddingMaxValue = 15;
        internal const double oversamplingPaddingMinValue = 0;
        #endregion

        #region PGA Gain
        /*Common Denominator values:*/
        internal const double pgaCoeffA010VLow = 158336;
        /// <summary>
        /// These are the same values as the literals in
        /// TransferFunctionAd7606C_16.CalculateCoefficients. Each K equals its A0, so the DC gain
        /// is 1 and the −3 dB points at A0/2π are about 25.2 kHz, 149.9 kHz and 219.9 kHz.
        /// </summary>
        internal const double pgaCoeffK10VLow = 158336;

        internal const double pgaCoeffA02V5High = 942000;
        internal const double pgaCoeffK2V5High = 942000;

        internal const double pgaCoeffA010VHigh = 1381600;
        internal const double pgaCoeffK10VHigh = 1381600;
        #endregion

        #region Noise and SNR

        internal const double adcVoltageReference = 4.4; //4.4V
        internal const double adcNoise = 0.000000088; //88nV

        internal const double quantizationNoise = 0.00000969063;

        #region PGA and Resistor Noise Levels
        /// <summary>
        /// Some ranges share identical values: 12.5 V and 10 V SEU, 12.5 V DIFF and 12.5 V SEB, and
        /// 10 V DIFF and 6.25 V SEB.
        /// </summary>
        internal const double pgaAndResistorNoise12p5V_SEU = 0.000000435385072280715; //±12.5V SEU
        internal const double pgaAndResistorNoise10V_SEU = 0.000000435385072280715; //±10V SEU
        internal const double pgaAndResistorNoise5V_SEU = 0.00000076638370373452; //±5V SEU

        internal const double pgaAndResistorNoise20V_DIFF = 0.000000171400592637389; //±20V DIFF
        internal const double pgaAndResistorNoise12p5V_DIFF = 0.000000266553537722934; //±12.5V DIFF
        internal const double pgaAndResistorNoise10V_DIFF = 0.000000309472709541443; //±10V DIFF
        internal const double pgaAndResistorNoise5V_DIFF = 0.00000039323960271135; //±5V DIFF

        internal const double pgaAndResistorNoise12p5V_SEB = 0.000000266553537722934; //±12.5V SEB
        internal const double pgaAndResistorNoise10V_SEB = 0.000000221396847679447; //±10V SEB
        internal const double pgaAndResistorNoise6p25V_SEB = 0.000000309472709541443; //±6.25V SEB
        internal const double pgaAndResistorNoise5V_SEB = 0.000000351440051812722; //±5V SEB
        internal const double pgaAndResistorNoise2p5V_SEB = 0.000000614315631805876; //±2.5V SEB
        #endregion

        #endregion

        #region Gain Error

        internal const double inputResistance = 1120000; //1.12MΩ

        internal const double gainErrorCoefficient = 0.00015;
        internal const double gainErrorCalibrationStep = 1024;

        #endregion

        #region Offset error

        /// <summary>
        /// Because this is a static field rather than a const, it is read at run time and can be
        /// reassigned. Eight bits give 256 register codes.
        /// </summary>
        internal static int offsetRegisterBits = 8;
        internal const double offsetVoltage = 0;

        #endregion

        #region Pulldown Current

        /// <summary>
        /// The 5 V and 6.25 V ranges share one value, and the 10 V and 12.5 V ranges share another.
        /// </summary>
        internal const double pulldownCurrent2V5 = 0.000000182;
        internal const double pulldownCurrent5V = 0.000000268;
        internal const double pulldownCurrent6p25V = 0.000000268;
        internal const double pulldownCurrent10V = 0.000000349;
        internal const double pulldownCurrent12p5V = 0.000000349;

        #endregion

        #region CRC
        /// <summary>
        /// The type is long because 0xFFFFFFFF exceeds int.MaxValue. The serial maxima are 18 and
        /// 26 bits wide, the parallel maxima 32, and the register data 16.
        /// </summary>
        internal const long crcMaximumSerialStatusOff = 262143; //0x3FFFF
        internal const long crcMaximumSerialStatusOn = 67108863; //0x3FFFFFF
        internal const long crcMaximumParallelStatusOff = 4294967295; //0xFFFFFFFF
        internal const long crcMaximumParallelStatusOn = 4294967295; //0xFFFFFFFF
        internal const long crcMaximumRegisterData = 65535; //0xFFFF

        #region SerialStatusOff
        /// <summary>
        /// Check words for channels 0 to 7 are stored as hexadecimal text. Each has as many digits
        /// as its matching maximum above: 5, 7 or 8.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "2ACCA";
        internal const string crcInterfaceCheckChannel1StatusOff = "15CC5";
        internal const string crcInterfaceCheckChannel2StatusOff = "2A33A";
        internal const string crcInterfaceCheckChannel3StatusOff = "15335";
        internal const string crcInterfaceCheckChannel4StatusOff = "0CAAC";
        internal const string crcInterfaceCheckChannel5StatusOff = "0C55C";
        internal const string crcInterfaceCheckChannel6StatusOff = "33AA3";
        internal const string crcInterfaceCheckChannel7StatusOff = "33553";
        #endregion

        #region SerialStatusOn
        internal const string crcInterfaceCheckChannel0StatusOn = "2ACCA00";
        internal const string crcInterfaceCheckChannel1StatusOn = "15CC501";
        internal const string crcInterfaceCheckChannel2StatusOn = "2A33A02";
        internal const string crcInterfaceCheckChannel3StatusOn = "1533503";
        internal const string crcInterfaceCheckChannel4StatusOn = "0CAAC04";
        internal const string crcInterfaceCheckChannel5StatusOn = "0C55C05";
        internal const string crcInterfaceCheckChannel6StatusOn = "33AA306";
        internal const string crcInterfaceCheckChannel7StatusOn = "3355307";
        #endregion

        #region ParallelStatusOff
        internal const string crcParallelInterfaceCheckChannel0StatusOff = "AB328000";
        internal const string crcParallelInterfaceCheckChannel1StatusOff = "57314000";
        internal const string crcParallelInterfaceCheckChannel2StatusOff = "A8CE8000";
        internal const string crcParallelInterfaceCheckChannel3StatusOff = "54CD4000";
        internal const string crcParallelInterfaceCheckChannel4StatusOff = "32AB0000";
        internal const string crcParallelInterfaceCheckChannel5StatusOff = "31570000";
        internal const string crcParallelInterfaceCheckChannel6StatusOff = "CEA8C000";
        internal const string crcParallelInterfaceCheckChannel7StatusOff = "CD54C000";
        #endregion

        #region ParallelStatusOn
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "AB328000";
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "57314001";
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A8CE8002";
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "54CD4003";
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "32AB0004";
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "31570005";
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "CEA8C006";
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "CD54C007";
        #endregion

        #endregion

        #region Open Detect

        internal const int openDetectMaxResolution = 350;
        internal const int openDetectAdcTolerance = 10;

        /// <summary>
        /// Values are in ohms per input range. The 2.5, 5 and 10 V values halve each time the range
        /// doubles.
        /// </summary>
        internal const double PgaFeedbackResistor2V5 = 2016000;
        internal const double PgaFeedbackResistor5V = 1008000;
        internal const double PgaFeedbackResistor6p25V = 784400;
        internal const double PgaFeedbackResistor10V = 504000;
        internal const double PgaFeedbackResistor12p5V = 392000;

        internal const double openDetectNormalCommonMode = 2.37426794277;
        internal const double openDetectTestCommonMode = 3.42088407629;

        internal const int openDetectRegisterMinimum = 5;
        internal const int openDetectRegisterMaximum = 255;
        internal const int openDetectCommonModeStepMin = 20;

        #endregion

        #region Recommended Pulldown Resistor

        internal const double recommendedPulldownResistance = 20000.0;

        #endregion

        #region Common Mode Voltage Range


        /// <summary>
        /// Each range and type has a minimum and maximum in volts. Not all are symmetric; for
        /// example, 10 V DIFF runs from −6.0 to 7.0 V. The SEB windows are the narrowest.
        /// </summary>
        internal const double commonModeMin20V_DIFF = -10.0;
        internal const double commonModeMax20V_DIFF = 10.0;

        internal const double commonModeMin12p5V_DIFF = -7.8;
        internal const double commonModeMax12p5V_DIFF = 7.8;

        internal const double commonModeMin10V_DIFF = -6.0;
        internal const double commonModeMax10V_DIFF = 7.0;

        internal const double commonModeMin5V_DIFF = -3.0;
        internal const double commonModeMax5V_DIFF = 5.0;

        internal const double commonModeMin12p5V_SEU = -6.5;
        internal const double commonModeMax12p5V_SEU = 1.2;

        internal const double commonModeMin10V_SEU = -4.9;
        internal const double commonModeMax10V_SEU = 1.7;

        internal const double commonModeMin5V_SEU = -2.3;
        internal const double commonModeMax5V_SEU = 4.0;

        internal const double commonModeMin12p5V_SEB = -1.0;
        internal const double commonModeMax12p5V_SEB = 1.6;

        internal const double commonModeMin10V_SEB = -0.6;
        internal const double commonModeMax10V_SEB = 1.9;

        internal const double commonModeMin6p25V_SEB = -0.4;
        internal const double commonModeMax6p25V_SEB = 2.5;

        internal const double commonModeMin5V_SEB = -0.1;
        internal const double commonModeMax5V_SEB = 2.7;

        internal const double commonModeMin2p5V_SEB = -0.05;
        internal const double commonModeMax2p5V_SEB = 3.0;

        #endregion

        #region Maximum allowed resistance for gain error compensation

        internal const double maximumResistanceForGainErrorCompensation = 65536;

        #endregion

        #region Calculations
        /// <summary>
        /// This is a static field, not a const; 0.0000005 s is 500 ns.
        /// </summary>
        internal static double convstDefaultWidth = 0.0000005;
        #endregion
    }
}

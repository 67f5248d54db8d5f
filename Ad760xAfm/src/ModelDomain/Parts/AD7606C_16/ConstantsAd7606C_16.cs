/*
 * Holds the fixed figures for this part variant: timing, supply current, register limits, PGA
 * coefficients, noise per range, gain and offset error, pull-down currents, CRC limits and check
 * patterns, open-detect settings and common-mode limits. Digit separators only group digits, so
 * 0.078_12E-6 equals 7.812E-8.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    internal static class ConstantsAd7606C_16
    {
        internal const int numberOfBits = 16;
        /// <summary>
        /// The sampling frequency and oversampling time are reciprocals, 1E6 and 1E-6.
        /// </summary>
        internal const double internalSamplingFrequency = 1E6;
        internal const double oversamplingTime = 1E-6;
        internal const double conversionTime = 0.55E-6;
        internal const double oversamplingPaddingClockPeriod = 0.078_12E-6;

        internal const double conversionIdd = 0.078_88;
        internal const double autoStandbyIdd = 0.004_6;
        internal const double standbyIdd = 0.007_6;

        /// <summary>
        /// The phase-delay register spans 0 to 255 in steps of 1, so at a 1E-6 calibration
        /// resolution the largest delay is 255E-6. Oversampling padding runs from 0 to 15.
        /// </summary>
        internal const int phaseDelayRegisterMaxValue = 255;
        internal const int phaseDelayRegisterMinValue = 0;
        internal const double phaseDelayCalibrationResolution = 1E-6;
        internal const double phaseDelayRegisterResolution = 1.0;
        internal const double oversamplingPaddingMaxValue = 15.0;
        internal const double oversamplingPaddingMinValue = 0.0;

        /// <summary>
        /// Each A0 equals its K, so a single-pole gain of K/sqrt(A0² + ω²), the form used by the
        /// transfer function model above, is exactly 1 at DC. Only three range settings have a pair
        /// here.
        /// </summary>
        internal const double pgaCoeffA010VLow = 158336;
        internal const double pgaCoeffK10VLow = 158336;
        internal const double pgaCoeffA02V5High = 942000;
        internal const double pgaCoeffK2V5High = 942000;
        internal const double pgaCoeffA010VHigh = 1.3816E6;
        internal const double pgaCoeffK10VHigh = 1.3816E6;

        internal const double adcVoltageReference = 4.4;
        internal const double adcNoise = 0.088_0E-6;
        internal const double quantizationNoise = 0.038_762_5E-3;

        internal const double pgaAndResistorNoise12p5V_SEU = 0.435_385E-6;
        internal const double pgaAndResistorNoise10V_SEU = 0.435_385E-6;
        internal const double pgaAndResistorNoise5V_SEU = 0.766_384E-6;
        internal const double pgaAndResistorNoise20V_DIFF = 0.171_401E-6;
        internal const double pgaAndResistorNoise12p5V_DIFF = 0.266_554E-6;
        internal const double pgaAndResistorNoise10V_DIFF = 0.309_473E-6;
        internal const double pgaAndResistorNoise5V_DIFF = 0.393_24E-6;
        internal const double pgaAndResistorNoise12p5V_SEB = 0.266_554E-6;
        internal const double pgaAndResistorNoise10V_SEB = 0.221_397E-6;
        internal const double pgaAndResistorNoise6p25V_SEB = 0.309_473E-6;
        internal const double pgaAndResistorNoise5V_SEB = 0.351_44E-6;
        internal const double pgaAndResistorNoise2p5V_SEB = 0.614_316E-6;

        internal const double inputResistance = 1.12E6;
        internal const double gainErrorCoefficient = 0.15E-3;
        internal const double gainErrorCalibrationStep = 1024.0;
        internal const double offsetVoltage = 0.0;

        internal const double pulldownCurrent2V5 = 0.18_2E-6;
        internal const double pulldownCurrent5V = 0.26_8E-6;
        internal const double pulldownCurrent10V = 0.34_9E-6;

        /// <summary>
        /// These maxima equal 2^16−1, 2^24−1 and 2^32−1; the last exceeds int.MaxValue, which is
        /// why the type is long.
        /// </summary>
        internal const long crcMaximumSerialStatusOff = 65535;
        internal const long crcMaximumSerialStatusOn = 16777215;
        internal const long crcMaximumParallelStatusOff = 65535;
        internal const long crcMaximumParallelStatusOn = 4294967295;
        internal const long crcMaximumRegisterData = 65535;

        /// <summary>
        /// Per-channel check strings in hexadecimal digits. Each StatusOn form starts with the
        /// StatusOff string of the same channel and adds two more digits, or four in the parallel
        /// variant.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "ACCA";
        internal const string crcInterfaceCheckChannel1StatusOff = "5CC5";
        internal const string crcInterfaceCheckChannel2StatusOff = "A33A";
        internal const string crcInterfaceCheckChannel3StatusOff = "5335";
        internal const string crcInterfaceCheckChannel4StatusOff = "CAAC";
        internal const string crcInterfaceCheckChannel5StatusOff = "C55C";
        internal const string crcInterfaceCheckChannel6StatusOff = "3AA3";
        internal const string crcInterfaceCheckChannel7StatusOff = "3553";
        internal const string crcInterfaceCheckChannel0StatusOn = "ACCA00";
        internal const string crcInterfaceCheckChannel1StatusOn = "5CC501";
        internal const string crcInterfaceCheckChannel2StatusOn = "A33A02";
        internal const string crcInterfaceCheckChannel3StatusOn = "533503";
        internal const string crcInterfaceCheckChannel4StatusOn = "CAAC04";
        internal const string crcInterfaceCheckChannel5StatusOn = "C55C05";
        internal const string crcInterfaceCheckChannel6StatusOn = "3AA306";
        internal const string crcInterfaceCheckChannel7StatusOn = "355307";
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "ACCA0000";
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "5CC50001";
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A33A0002";
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "53350003";
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "CAAC0004";
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "C55C0005";
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "3AA30006";
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "35530007";

        internal const int openDetectMaxResolution = 350;
        internal const int openDetectAdcTolerance = 10;
        /// <summary>
        /// The feedback resistance halves as the range doubles: 2.016E6 at 2.5, 1.008E6 at 5 and
        /// 0.504E6 at 10.
        /// </summary>
        internal const double PgaFeedbackResistor2V5 = 2.016E6;
        internal const double PgaFeedbackResistor5V = 1.008E6;
        internal const double PgaFeedbackResistor6p25V = 0.784_4E6;
        internal const double PgaFeedbackResistor10V = 0.504E6;
        internal const double PgaFeedbackResistor12p5V = 0.392E6;
        internal const double openDetectNormalCommonMode = 2.374_267_942_77;
        internal const double openDetectTestCommonMode = 3.420_884_076_29;
        /// <summary>
        /// The register bounds 0x05 and 0xFF are 5 and 255.
        /// </summary>
        internal const int openDetectRegisterMinimum = 0x05;
        internal const int openDetectRegisterMaximum = 0xFF;
        internal const int openDetectCommonModeStepMin = 20;
        internal const double recommendedPulldownResistance = 20.0E3;

        /// <summary>
        /// Common-mode windows, each with its minimum below its maximum; only the 20 and 12.5
        /// differential windows are symmetric about zero.
        /// </summary>
        internal const double commonModeMin20V_DIFF = -10;
        internal const double commonModeMax20V_DIFF = 10;
        internal const double commonModeMin12p5V_DIFF = -7.8;
        internal const double commonModeMax12p5V_DIFF = 7.8;
        internal const double commonModeMin10V_DIFF = -6;
        internal const double commonModeMax10V_DIFF = 7;
        internal const double commonModeMin5V_DIFF = -3;
        internal const double commonModeMax5V_DIFF = 5;

        internal const double commonModeMin12p5V_SEU = -6.5;
        internal const double commonModeMax12p5V_SEU = 1.2;
        internal const double commonModeMin10V_SEU = -4.9;
        internal const double commonModeMax10V_SEU = 1.7;
        internal const double commonModeMin5V_SEU = -2.3;
        internal const double commonModeMax5V_SEU = 4;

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

        internal const double maximumResistanceForGainErrorCompensation = 65536.0;
        /// <summary>
        /// Unlike the rest, these two are static fields rather than const, so they are read at run
        /// time and code may assign them.
        /// </summary>
        internal static double convstDefaultWidth = 0.5E-6;
        internal static int offsetRegisterBits = 8;
    }
}

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    /// <summary>
    /// Device constants in SI units unless noted otherwise.
    /// </summary>
    internal static class ConstantsAd7606B
    {
        /// <summary>
        /// Number of bits in data [bits]
        /// </summary>
        internal const int numberOfBits = 16;

        /// <summary>
        /// Default internal AD7606 sampling rate [Hz]
        /// </summary>
        internal const double internalSamplingFrequency = 800e3;

        /// <summary>
        /// Default oversampling time required by the internal sampling [s]
        /// </summary>
        internal const double oversamplingTime = 1.25e-6;

        /// <summary>
        /// Conversion time [s]
        /// </summary>
        internal const double conversionTime = 725e-9;

        /// <summary>
        /// Oversampling padding clock period [s]
        /// </summary>
        internal const double oversamplingPaddingClockPeriod = 78.12e-9;

        /// <summary>
        /// Idd current for normal operation (conversion) [A]
        /// </summary>
        internal const double conversionIdd = 70.53e-3;

        /// <summary>
        /// Idd current for auto standby [A]
        /// </summary>
        internal const double autoStandbyIdd = 4.6e-3;

        /// <summary>
        /// Idd current for normal operation (standby) [A]
        /// </summary>
        internal const double standbyIdd = 7.6e-3;

        /// <summary>
        /// Maximum value for CONVSTA/B delay regiter value [LSB]
        /// </summary>
        internal const int phaseDelayRegisterMaxValue = 255;

        /// <summary>
        /// Minimum value for CONVSTA/B delay regiter value [LSB]
        /// </summary>
        internal const int phaseDelayRegisterMinValue = 0;

        /// <summary>
        /// CONVSTA/B delay regiter resolution [s]
        /// </summary>
        internal const double phaseDelayCalibrationResolution = 1.25e-6;

        /// <summary>
        /// CONVSTA/B delay regiter resolution [s]
        /// </summary>
        internal const double phaseDelayRegisterResolution = 1.0;

        /// <summary>
        /// Maximum oversampling padding
        /// </summary>
        internal const double oversamplingPaddingMaxValue = 15.0;

        /// <summary>
        /// Minimum oversampling padding
        /// </summary>
        internal const double oversamplingPaddingMinValue = 0.0;

        /// <summary>
        /// Gain of amplifier (input amplifier PGA) for ±2.5 V [dB]
        /// 73 dB typical
        /// </summary>
        internal const double pgaCoeffA02V5 = 73287.5;

        /// <summary>
        /// Gain-Bandwidth product parameter for ±2.5 V
        /// </summary>
        internal const double pgaCoeffK2V5 = 74346.1;

        /// <summary>
        /// Gain of amplifier (input amplifier PGA) for ±5 V [dB]
        /// 72 dB typical
        /// </summary>
        internal const double pgaCoeffA05V = 94760.8;

        /// <summary>
        /// Gain-Bandwidth product parameter for ±5 V
        /// </summary>
        internal const double pgaCoeffK5V = 94627.5;

        /// <summary>
        /// Gain of amplifier (input) for ±10 V [dB]
        /// 68 dB typical
        /// </summary>
        internal const double pgaCoeffA010V = 145117;

        /// <summary>
        /// Gain-Bandwidth product parameter for ±10 V
        /// </summary>
        internal const double pgaCoeffK10V = 145120;

        /// <summary>
        /// Voltage reference of i.c. (ADC) [V]
        /// </summary>
        internal const double adcVoltageReference = 4.4;

        /// <summary>
        /// Noise of ADC
        /// </summary>
        internal const double adcNoise = 1.05e-7;

        /// <summary>
        /// Quantization noise of 16-bit, ±10 V range
        /// </summary>
        internal const double quantizationNoise = 38.7625e-6;

        /// <summary>
        /// Extra uncorrelated noise for ±10 V range dependent on resistor R
        /// </summary>
        internal const double pgaAndResistorNoise10V = 0.00000034323;

        /// <summary>
        /// Extra uncorrelated noise for ±5 V range dependent on resistor R
        /// </summary>
        internal const double pgaAndResistorNoise5V = 0.000000541;

        /// <summary>
        /// Extra uncorrelated noise for ±2.5 V range dependent on resistor R
        /// </summary>
        internal const double pgaAndResistorNoise2V5 = 0.00000098;

        /// <summary>
        /// Resistance R between AD7606 chip and outside world [ohms]
        /// </summary>
        internal const double inputResistance = 4.75e6;

        /// <summary>
        /// Gain error per unit of external resistance.
        /// </summary>
        internal const double gainErrorCoefficient = 0.00015;

        /// <summary>
        /// The gain-calibration register step.
        /// </summary>
        internal const double gainErrorCalibrationStep = 1024;

        internal const double offsetVoltage = 0.0;

        internal const double pulldownCurrent2V5 = 0.182e-6;

        internal const double pulldownCurrent5V = 0.268e-6;

        internal const double pulldownCurrent10V = 0.349e-6;

        /// <summary>
        /// The CRC maxima are the largest values for 16-, 24- and 32-bit words: 2^16-1, 2^24-1 and
        /// 2^32-1.
        /// </summary>
        internal const long crcMaximumSerialStatusOff = 65535;
        internal const long crcMaximumSerialStatusOn = 16777215;

        internal const long crcMaximumParallelStatusOff = 65535;
        internal const long crcMaximumParallelStatusOn = 4294967295;

        internal const long crcMaximumRegisterData = 65535;


        /// <summary>
        /// With status off, each check pattern is a 16-bit word written as four hex digits.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "ACCA";      // 1010 1100 1100 1010 // no channel identification
        internal const string crcInterfaceCheckChannel1StatusOff = "5CC5";      // 0101 1100 1100 0101
        internal const string crcInterfaceCheckChannel2StatusOff = "A33A";      // 1010 0011 0011 1010		
        internal const string crcInterfaceCheckChannel3StatusOff = "5335";      // 0101 0011 0011 0101
        internal const string crcInterfaceCheckChannel4StatusOff = "CAAC";      // 1100 1010 1010 1100
        internal const string crcInterfaceCheckChannel5StatusOff = "C55C";      // 1100 0101 0101 1100
        internal const string crcInterfaceCheckChannel6StatusOff = "3AA3";      // 0011 1010 1010 0011
        internal const string crcInterfaceCheckChannel7StatusOff = "3553";      // 0011 0101 0101 0011


        /// <summary>
        /// With status on, the serial pattern adds a byte holding the channel number, 00 to 07.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOn = "ACCA00";     // 1010 1100 1100 1010 0000 0000 // serial output with channel identification and ignore control bit 
        internal const string crcInterfaceCheckChannel1StatusOn = "5CC501";     // 0101 1100 1100 0101 0000 0001
        internal const string crcInterfaceCheckChannel2StatusOn = "A33A02";     // 1010 0011 0011 1010 0000 0010
        internal const string crcInterfaceCheckChannel3StatusOn = "533503";     // 0101 0011 0011 0101 0000 0011
        internal const string crcInterfaceCheckChannel4StatusOn = "CAAC04";     // 1100 1010 1010 1100 0000 0100
        internal const string crcInterfaceCheckChannel5StatusOn = "C55C05";     // 1100 0101 0101 1100 0000 0101
        internal const string crcInterfaceCheckChannel6StatusOn = "3AA306";     // 0011 1010 1010 0011 0000 0110
        internal const string crcInterfaceCheckChannel7StatusOn = "355307";     // 0011 0101 0101 0011 0000 0111


        /// <summary>
        /// With status on, the parallel pattern adds a 16-bit channel field, 0000 to 0007.
        /// </summary>
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "ACCA0000";      // 1010 1100 1100 1010 0000 0000 0000 0000 // parallel output with channel identification and no control bit
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "5CC50001";      // 0101 1100 1100 0101 0000 0000 0000 0001  
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A33A0002";      // 1010 0011 0011 1010 0000 0000 0000 0010
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "53350003";      // 0101 0011 0011 0101 0000 0000 0000 0011
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "CAAC0004";      // 1100 1010 1010 1100 0000 0000 0000 0100
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "C55C0005";      // 1100 0101 0101 1100 0000 0000 0000 0101
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "3AA30006";      // 0011 1010 1010 0011 0000 0000 0000 0110
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "35530007";      // 0011 0101 0101 0011 0000 0000 0000 0111

        internal const int openDetectMaxResolution = 350;
        internal const int openDetectAdcTolerance = 5;
        /// <summary>
        /// Each halving of the input range doubles the feedback resistor: 2.016, 4.032 and 8.064
        /// MOhm.
        /// </summary>
        internal const double PgaFeedbackResistor2V5 = 8064000.0;
        internal const double PgaFeedbackResistor5V = 4032000.0;
        internal const double PgaFeedbackResistor10V = 2016000.0;

        internal const double PgaFeedbackCapacitor2V5 = 2.709e-12;
        internal const double PgaFeedbackCapacitor5V = 3.354e-12;
        internal const double PgaFeedbackCapacitor10V = 4.644e-12;

        internal const double openDetectNormalCommonMode = 2.37;
        internal const double openDetectTestCommonMode = 3.42;

        /// <summary>
        /// Open-detect register values are limited to 5 through 255.
        /// </summary>
        internal const int openDetectRegisterMinimum = 5;
        internal const int openDetectRegisterMaximum = 255;
        internal const int openDetectCommonModeStepMin = 20;

        internal const double recommendedPulldownResistance = 50000;

        /// <summary>
        /// Allowed common-mode voltage window, in volts, for each input range.
        /// </summary>
        internal const double commonModeMin10V = -0.7;
        internal const double commonModeMax10V = 1.9;
        internal const double commonModeMin5V = -0.1;
        internal const double commonModeMax5V = 2.7;
        internal const double commonModeMin2V5 = -0.1;
        internal const double commonModeMax2V5 = 3.1;

        /// <summary>
        /// 65536 is 2^16.
        /// </summary>
        internal const double maximumResistanceForGainErrorCompensation = 65536;

        /// <summary>
        /// Unlike the other members these are mutable statics rather than constants, so they can be
        /// changed at run time.
        /// </summary>
        internal static double convstDefaultWidth = 500e-9;

        internal static int offsetRegisterBits = 8;
    }
}

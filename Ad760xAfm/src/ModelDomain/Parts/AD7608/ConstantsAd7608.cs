/*
 * Fixed figures for the AD7608 that hold the same timing, current, PGA, noise, offset, pulldown
 * and common-mode values as the AD7606 constants. The only difference is numberOfBits, which is 18
 * here instead of 16.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    internal static class ConstantsAd7608
    {
        #region ADC

        /// <summary>
        /// Two more bits than the AD7606 value, which gives 2^18 = 262144 levels instead of 2^16 =
        /// 65536.
        /// </summary>
        internal const int numberOfBits = 18;
        internal const double internalSamplingFrequency = 200e3;
        /// <summary>
        /// 1 / 200e3 = 5.0e-6, which matches internalSamplingFrequency.
        /// </summary>
        internal const double oversamplingTime = 5.0e-6;
        internal const double conversionTime = 4.0e-6;
        internal const double convstDefaultWidth = 500.0e-9;
        internal const double conversionIdd = 20.95e-3;
        internal const double standbyIdd = 16.2e-3;

        #endregion



        #region PGA

        /// <summary>
        /// These are separate copies of the AD7606 values, so an edit in either class does not
        /// reach the other and must be repeated there to keep them aligned.
        /// </summary>
        internal const double pgaCoeffB05V = 8.60274965902142e+9;
        internal const double pgaCoeffB15V = 134063.577929310;
        internal const double pgaCoeffA05V = 7.90975038093358e+9;
        internal const double pgaCoeffH05V = 0.919444444444444;

        internal const double pgaCoeffB010V = 20595838853.7905;
        internal const double pgaCoeffB110V = 197905.091790444;
        internal const double pgaCoeffA010V = 9.488530354e+9;
        internal const double pgaCoeffH010V = 0.460701330108827;
        #endregion



        #region OTHER

        internal const double adcVoltageReference = 2.5;

        internal const double adcNoise = 135.0e-9;

        internal const double pgaAndResistorNoise10V = 118.27e-9;
        internal const double pgaAndResistorNoise5V = 191.0e-9;

        internal const double inputResistance = 1.0e+6;

        internal const double offsetVoltage = 0.0000286102;
        internal const double pulldownCurrent5V = 1.315e-6;
        internal const double pulldownCurrent10V = 1.69e-6;

        internal const double commonModeMin10V = -0.7;
        internal const double commonModeMax10V = 1.9;
        internal const double commonModeMin5V = -0.1;
        internal const double commonModeMax5V = 2.7;

        #endregion
    }
}

/*
 * Fixed figures for the AD7609. It uses the same ADC timing and current values as the AD7606 and
 * AD7608, and PGA sets suffixed 10V and 20V, with noise, pulldown and common-mode values for those
 * suffixes. The class and the four absolute voltage limits are public, while the rest are
 * internal.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    public static class ConstantsAd7609
    {
        #region ADC

        internal const int numberOfBits = 18;
        internal const double internalSamplingFrequency = 200e3;
        internal const double oversamplingTime = 5.0e-6;
        internal const double conversionTime = 4.0e-6;
        internal const double convstDefaultWidth = 500.0e-9;
        internal const double conversionIdd = 20.95e-3;
        internal const double standbyIdd = 16.2e-3;

        #endregion



        #region PGA

        /// <summary>
        /// The 10V set repeats the AD7606 10V coefficients. The 20V set has A0 and B0 both equal to
        /// 4.00641e+10 and an H0 of 1.0.
        /// </summary>
        internal const double pgaCoeffA010V = 9.488530354e+9;
        internal const double pgaCoeffB010V = 20595838853.7905;
        internal const double pgaCoeffB110V = 197905.091790444;
        internal const double pgaCoeffH010V = 0.460701330108827;

        internal const double pgaCoeffA020V = 4.00641e+10;
        internal const double pgaCoeffB120V = 282051.3;
        internal const double pgaCoeffB020V = 4.00641e+10;
        internal const double pgaCoeffH020V = 1.0;

        #endregion



        #region OTHER

        internal const double adcVoltageReference = 2.5;

        internal const double adcNoise = 135.0e-9;

        internal const double pgaAndResistorNoise10V = 118.27e-9;
        internal const double pgaAndResistorNoise20V = 80.0e-9;

        internal const double inputResistance = 1.0e+6;

        internal const double offsetVoltage = 0.0000286102;
        /// <summary>
        /// The pulldown values shift by suffix compared with AD7606: 1.315e-6 is the 10V figure
        /// here but the 5V figure there, and 1.69e-6 is the 20V figure here but the 10V figure
        /// there.
        /// </summary>
        internal const double pulldownCurrent10V = 1.315e-6;
        internal const double pulldownCurrent20V = 1.69e-6;

        /// <summary>
        /// Both suffixes use symmetric ±5.0 limits, unlike the AD7606 pairs such as -0.7 to 1.9.
        /// </summary>
        internal const double commonModeMin20V = -5.0;
        internal const double commonModeMax20V = 5.0;
        internal const double commonModeMin10V = -5.0;
        internal const double commonModeMax10V = 5.0;
        public const double absoluteVoltageLimitMax10V = 9.0;
        public const double absoluteVoltageLimitMin10V = -9.0;
        public const double absoluteVoltageLimitMax20V = 14.0;
        public const double absoluteVoltageLimitMin20V = -14.0;

        #endregion
    }
}

/*
 * Maps a part name string to a fully assembled IPart. For each recognised name it builds that
 * chip's input validator around a pair of RC and common validators, creates one implementation
 * object per calculation interface, and bundles the ten calculation objects in a CommonFunctions.
 * It then passes the validator and the bundle, plus extra objects for some chips, to the chip's
 * constructor. The two shared validators are created before the name is examined, so an unknown
 * name still allocates them before the method throws.
 */
using System;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts
{
    /// <summary>
    /// Builds a fresh part with its own validators and calculation objects on every call; parts
    /// share no state.
    /// </summary>
    public class PartFactory
    {
        /// <summary>
        /// Returns a non-null part for exactly six names: AD7606B, AD7606C-18, AD7606C-16, AD7606,
        /// AD7608 and AD7609. Any other string, including null, falls to the default label and
        /// throws, because a null string matches no case constant in a C# switch. No part is
        /// cached, so calling this twice with the same name yields two independent objects.
        /// </summary>
        public IPart CreatePart(string partName)
        {
            // Every case assigns part before its break and the default throws, so part is
            // definitely assigned at the return.
            IPart part;

            #region Create common validation objects to put in chosen part Input Validator
            // These two validators keep the last inputs in fields, so each part gets its own
            // instance.
            ExternalRcComponentValidator externalRcComponentValidator = new ExternalRcComponentValidator();
            // The same two validator instances created here go into whichever chip validator the
            // switch builds, and into no other part.
            CommonInputValidator commonInputValidator = new CommonInputValidator();
            #endregion

            #region Common functions to put in chosen part
            // Part names must match exactly, including case and hyphen, as shown in the case
            // labels.
            switch (partName)
            {
                // Each case follows the same order: chip validator, ten calculation objects,
                // optional extra objects, the CommonFunctions bundle, then the part itself. The
                // bundle must exist before the part constructor call that consumes it.
                case "AD7606B":

                    // The chip-specific validator takes the RC validator first and the common
                    // validator second. The same argument order is used in all six cases.
                    Ad760x.Afm.ModelDomain.Parts.AD7606B.InputValidatorAd7606B inputValidatorAd7606B =
                        new AD7606B.InputValidatorAd7606B(externalRcComponentValidator, commonInputValidator);

                    // All ten calculation objects are created with parameterless constructors and
                    // receive no reference to each other or to the validator here.
                    FunctionInterfaces.Common.ITransferFunction ad7606BTransferFunctionInterface = new AD7606B.Implementation.TransferFunctionAd7606B();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7606B = new AD7606B.Implementation.ResolutionAndSnrAd7606B();
                    FunctionInterfaces.Common.IConversionTime ad7606BConversionTime = new AD7606B.Implementation.ConversionTimeAd7606B();
                    FunctionInterfaces.Common.IIdd ad7606BIdd = new AD7606B.Implementation.IddAd7606B();
                    FunctionInterfaces.Common.IGainError ad7606BGainError = new AD7606B.Implementation.GainErrorAd7606B();
                    FunctionInterfaces.Common.IAntiAliasing ad7606BAntiAliasing = new AD7606B.Implementation.AntiAliasingAd7606B();
                    FunctionInterfaces.Common.ITimeDomain ad7606BTimeDomain = new AD7606B.Implementation.TimeDomainAd7606B();
                    FunctionInterfaces.Common.IStepResponse ad7606BStepResponse = new AD7606B.Implementation.StepResponseAd7606B();
                    FunctionInterfaces.Common.IHistogram histogramAd7606B = new AD7606B.Implementation.HistogramAd7606B();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7606B = new AD7606B.Implementation.TimingDiagramAd7606B();

                    // Only the B and C variants get open detect, offset error and CRC objects;
                    // AD7606, AD7608 and AD7609 are built with the common functions alone.
                    FunctionInterfaces.Additional.IOpenDetect ad7606BOpenDetect = new AD7606B.Implementation.OpenDetectAd7606B();
                    FunctionInterfaces.Additional.IOffsetError ad7606BOffsetError = new AD7606B.Implementation.OffsetErrorAd7606B();
                    FunctionInterfaces.Additional.ICrc ad7606BCrc = new AD7606B.Implementation.CrcAd7606B();

                    // The ten objects are passed positionally in the constructor's parameter
                    // order, from transfer function through resolution and SNR, conversion time,
                    // Idd, gain error, anti-aliasing, time domain, step response and histogram to
                    // timing diagram.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7606B = new FunctionInterfaces.CommonFunctions(
                        ad7606BTransferFunctionInterface,
                        resolutionAndSnrAd7606B,
                        ad7606BConversionTime,
                        ad7606BIdd,
                        ad7606BGainError,
                        ad7606BAntiAliasing,
                        ad7606BTimeDomain,
                        ad7606BStepResponse,
                        histogramAd7606B,
                        timingDiagramAd7606B);

                    // The Ad7606B constructor takes the validator, the bundle, and then the three
                    // extra objects in the order open detect, offset error, CRC.
                    part = new AD7606B.Ad7606B(inputValidatorAd7606B, commonFunctionsAd7606B, ad7606BOpenDetect, ad7606BOffsetError, ad7606BCrc);
                    // Leaving through break skips the remaining cases; the method's only exit
                    // besides the default throw is the return after the switch.
                    break;

                // The hyphenated name maps to the AD7606C_18 namespace, whose types use an
                // underscore in place of the hyphen.
                case "AD7606C-18":

                    // Built from the same two validator instances as the other cases, under the
                    // AD7606C_18 namespace.
                    Ad760x.Afm.ModelDomain.Parts.AD7606C_18.InputValidatorAd7606C_18 inputValidatorAd7606C_18 =
                        new AD7606C_18.InputValidatorAd7606C_18(externalRcComponentValidator, commonInputValidator);

                    // The same ten-object set as the AD7606B case, taken from the AD7606C_18
                    // implementations.
                    FunctionInterfaces.Common.ITransferFunction ad7606C_18TransferFunctionInterface = new AD7606C_18.Implementation.TransferFunctionAd7606C_18();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7606C_18 = new AD7606C_18.Implementation.ResolutionAndSnrAd7606C_18();
                    FunctionInterfaces.Common.IConversionTime ad7606C_18ConversionTime = new AD7606C_18.Implementation.ConversionTimeAd7606C_18();
                    FunctionInterfaces.Common.IIdd ad7606C_18Idd = new AD7606C_18.Implementation.IddAd7606C_18();
                    FunctionInterfaces.Common.IGainError ad7606C_18GainError = new AD7606C_18.Implementation.GainErrorAd7606C_18();
                    FunctionInterfaces.Common.IAntiAliasing ad7606C_18AntiAliasing = new AD7606C_18.Implementation.AntiAliasingAd7606C_18();
                    FunctionInterfaces.Common.ITimeDomain ad7606C_18TimeDomain = new AD7606C_18.Implementation.TimeDomainAd7606C_18();
                    FunctionInterfaces.Common.IStepResponse ad7606C_18StepResponse = new AD7606C_18.Implementation.StepResponseAd7606C_18();
                    FunctionInterfaces.Common.IHistogram histogramAd7606C_18 = new AD7606C_18.Implementation.HistogramAd7606C_18();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7606C_18 = new AD7606C_18.Implementation.TimingDiagramAd7606C_18();

                    // The AD7606C-18 case also creates the three extra objects: open detect,
                    // offset error and CRC.
                    FunctionInterfaces.Additional.IOpenDetect ad7606C_18OpenDetect = new AD7606C_18.Implementation.OpenDetectAd7606C_18();
                    FunctionInterfaces.Additional.IOffsetError ad7606C_18OffsetError = new AD7606C_18.Implementation.OffsetErrorAd7606C_18();
                    FunctionInterfaces.Additional.ICrc ad7606C_18Crc = new AD7606C_18.Implementation.CrcAd7606C_18();

                    // Same positional order as the other bundles, so each implementation lands in
                    // its matching interface slot.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7606C_18 = new FunctionInterfaces.CommonFunctions(
                        ad7606C_18TransferFunctionInterface,
                        resolutionAndSnrAd7606C_18,
                        ad7606C_18ConversionTime,
                        ad7606C_18Idd,
                        ad7606C_18GainError,
                        ad7606C_18AntiAliasing,
                        ad7606C_18TimeDomain,
                        ad7606C_18StepResponse,
                        histogramAd7606C_18,
                        timingDiagramAd7606C_18);

                    // Same five-argument shape as Ad7606B, with the extra objects again ordered
                    // open detect, offset error, CRC.
                    part = new AD7606C_18.Ad7606C_18(inputValidatorAd7606C_18, commonFunctionsAd7606C_18, ad7606C_18OpenDetect, ad7606C_18OffsetError, ad7606C_18Crc);
                    break;

                // Mirrors the AD7606C-18 case step for step, with types taken from the AD7606C_16
                // namespace.
                case "AD7606C-16":

                    Ad760x.Afm.ModelDomain.Parts.AD7606C_16.InputValidatorAd7606C_16 inputValidatorAd7606C_16 =
                        new AD7606C_16.InputValidatorAd7606C_16(externalRcComponentValidator, commonInputValidator);

                    // Ten calculation objects for this chip, created in the same order as in the
                    // other cases.
                    FunctionInterfaces.Common.ITransferFunction ad7606C_16TransferFunctionInterface = new AD7606C_16.Implementation.TransferFunctionAd7606C_16();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7606C_16 = new AD7606C_16.Implementation.ResolutionAndSnrAd7606C_16();
                    FunctionInterfaces.Common.IConversionTime ad7606C_16ConversionTime = new AD7606C_16.Implementation.ConversionTimeAd7606C_16();
                    FunctionInterfaces.Common.IIdd ad7606C_16Idd = new AD7606C_16.Implementation.IddAd7606C_16();
                    FunctionInterfaces.Common.IGainError ad7606C_16GainError = new AD7606C_16.Implementation.GainErrorAd7606C_16();
                    FunctionInterfaces.Common.IAntiAliasing ad7606C_16AntiAliasing = new AD7606C_16.Implementation.AntiAliasingAd7606C_16();
                    FunctionInterfaces.Common.ITimeDomain ad7606C_16TimeDomain = new AD7606C_16.Implementation.TimeDomainAd7606C_16();
                    FunctionInterfaces.Common.IStepResponse ad7606C_16StepResponse = new AD7606C_16.Implementation.StepResponseAd7606C_16();
                    FunctionInterfaces.Common.IHistogram histogramAd7606C_16 = new AD7606C_16.Implementation.HistogramAd7606C_16();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7606C_16 = new AD7606C_16.Implementation.TimingDiagramAd7606C_16();

                    // The extra three objects for this chip, ordered as for the other chips that
                    // receive them.
                    FunctionInterfaces.Additional.IOpenDetect ad7606C_16OpenDetect = new AD7606C_16.Implementation.OpenDetectAd7606C_16();
                    FunctionInterfaces.Additional.IOffsetError ad7606C_16OffsetError = new AD7606C_16.Implementation.OffsetErrorAd7606C_16();
                    FunctionInterfaces.Additional.ICrc ad7606C_16Crc = new AD7606C_16.Implementation.CrcAd7606C_16();
                    // Bundles the ten objects in the same parameter order used above.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7606C_16 = new FunctionInterfaces.CommonFunctions(
                        ad7606C_16TransferFunctionInterface,
                        resolutionAndSnrAd7606C_16,
                        ad7606C_16ConversionTime,
                        ad7606C_16Idd,
                        ad7606C_16GainError,
                        ad7606C_16AntiAliasing,
                        ad7606C_16TimeDomain,
                        ad7606C_16StepResponse,
                        histogramAd7606C_16,
                        timingDiagramAd7606C_16);

                    // Five-argument constructor, matching the two preceding cases.
                    part = new AD7606C_16.Ad7606C_16(inputValidatorAd7606C_16, commonFunctionsAd7606C_16, ad7606C_16OpenDetect, ad7606C_16OffsetError, ad7606C_16Crc);
                    break;



                // From here on no extra objects are created, and the part constructor takes only
                // the validator and the bundle.
                case "AD7606":

                    // Same validator construction as above, from the AD7606 namespace.
                    Ad760x.Afm.ModelDomain.Parts.AD7606.InputValidatorAd7606 inputValidatorAd7606 =
                        new AD7606.InputValidatorAd7606(externalRcComponentValidator, commonInputValidator);

                    // Ten calculation objects for AD7606, one per interface, created in the usual
                    // order.
                    FunctionInterfaces.Common.ITransferFunction ad7606TransferFunctionInterface = new AD7606.Implementation.TransferFunctionAd7606();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7606 = new AD7606.Implementation.ResolutionAndSnrAd7606();
                    FunctionInterfaces.Common.IConversionTime ad7606ConversionTime = new AD7606.Implementation.ConversionTimeAd7606();
                    FunctionInterfaces.Common.IIdd ad7606Idd = new AD7606.Implementation.IddAd7606();
                    FunctionInterfaces.Common.IGainError ad7606GainError = new AD7606.Implementation.GainErrorAd7606();
                    FunctionInterfaces.Common.IAntiAliasing ad7606AntiAliasing = new AD7606.Implementation.AntiAliasingAd7606();
                    FunctionInterfaces.Common.ITimeDomain ad7606TimeDomain = new AD7606.Implementation.TimeDomainAd7606();
                    FunctionInterfaces.Common.IStepResponse ad7606StepResponse = new AD7606.Implementation.StepResponseAd7606();
                    FunctionInterfaces.Common.IHistogram histogramAd7606 = new AD7606.Implementation.HistogramAd7606();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7606 = new AD7606.Implementation.TimingDiagramAd7606();

                    // Bundle built in the same positional order as in the other cases.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7606 = new FunctionInterfaces.CommonFunctions(
                        ad7606TransferFunctionInterface,
                        resolutionAndSnrAd7606,
                        ad7606ConversionTime,
                        ad7606Idd,
                        ad7606GainError,
                        ad7606AntiAliasing,
                        ad7606TimeDomain,
                        ad7606StepResponse,
                        histogramAd7606,
                        timingDiagramAd7606);

                    // Two-argument constructor: the validator followed by the bundle.
                    part = new AD7606.Ad7606(inputValidatorAd7606, commonFunctionsAd7606);
                    break;

              
                // Same two-argument pattern as AD7606, with types from the AD7608 namespace.
                case "AD7608":

                    // The AD7608 validator wraps the same two validator instances.
                    Ad760x.Afm.ModelDomain.Parts.AD7608.InputValidatorAd7608 inputValidatorAd7608 =
                        new AD7608.InputValidatorAd7608(externalRcComponentValidator, commonInputValidator);

                    // Ten AD7608 calculation objects, created in the usual order.
                    FunctionInterfaces.Common.ITransferFunction ad7608TransferFunctionInterface = new AD7608.Implementation.TransferFunctionAd7608();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7608 = new AD7608.Implementation.ResolutionAndSnrAd7608();
                    FunctionInterfaces.Common.IConversionTime ad7608ConversionTime = new AD7608.Implementation.ConversionTimeAd7608();
                    FunctionInterfaces.Common.IIdd ad7608Idd = new AD7608.Implementation.IddAd7608();
                    FunctionInterfaces.Common.IGainError ad7608GainError = new AD7608.Implementation.GainErrorAd7608();
                    FunctionInterfaces.Common.IAntiAliasing ad7608AntiAliasing = new AD7608.Implementation.AntiAliasingAd7608();
                    FunctionInterfaces.Common.ITimeDomain ad7608TimeDomain = new AD7608.Implementation.TimeDomainAd7608();
                    FunctionInterfaces.Common.IStepResponse ad7608StepResponse = new AD7608.Implementation.StepResponseAd7608();
                    FunctionInterfaces.Common.IHistogram histogramAd7608 = new AD7608.Implementation.HistogramAd7608();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7608 = new AD7608.Implementation.TimingDiagramAd7608();

                    // Bundled positionally as in every other case.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7608 = new FunctionInterfaces.CommonFunctions(
                        ad7608TransferFunctionInterface,
                        resolutionAndSnrAd7608,
                        ad7608ConversionTime,
                        ad7608Idd,
                        ad7608GainError,
                        ad7608AntiAliasing,
                        ad7608TimeDomain,
                        ad7608StepResponse,
                        histogramAd7608,
                        timingDiagramAd7608);

                    // Validator first, bundle second.
                    part = new AD7608.Ad7608(inputValidatorAd7608, commonFunctionsAd7608);
                    break;


                // Last recognised name; same two-argument pattern, with types from the AD7609
                // namespace.
                case "AD7609":

                    // Wraps the two validators created before the switch.
                    Ad760x.Afm.ModelDomain.Parts.AD7609.InputValidatorAd7609 inputValidatorAd7609 =
                        new AD7609.InputValidatorAd7609(externalRcComponentValidator, commonInputValidator);

                    // Ten AD7609 calculation objects, one per interface.
                    FunctionInterfaces.Common.ITransferFunction ad7609TransferFunctionInterface = new AD7609.Implementation.TransferFunctionAd7609();
                    FunctionInterfaces.Common.IResolutionAndSnr resolutionAndSnrAd7609 = new AD7609.Implementation.ResolutionAndSnrAd7609();
                    FunctionInterfaces.Common.IConversionTime ad7609ConversionTime = new AD7609.Implementation.ConversionTimeAd7609();
                    FunctionInterfaces.Common.IIdd ad7609Idd = new AD7609.Implementation.IddAd7609();
                    FunctionInterfaces.Common.IGainError ad7609GainError = new AD7609.Implementation.GainErrorAd7609();
                    FunctionInterfaces.Common.IAntiAliasing ad7609AntiAliasing = new AD7609.Implementation.AntiAliasingAd7609();
                    FunctionInterfaces.Common.ITimeDomain ad7609TimeDomain = new AD7609.Implementation.TimeDomainAd7609();
                    FunctionInterfaces.Common.IStepResponse ad7609StepResponse = new AD7609.Implementation.StepResponseAd7609();
                    FunctionInterfaces.Common.IHistogram histogramAd7609 = new AD7609.Implementation.HistogramAd7609();
                    FunctionInterfaces.Common.ITimingDiagram timingDiagramAd7609 = new AD7609.Implementation.TimingDiagramAd7609();

                    // Same parameter order as the other CommonFunctions calls.
                    FunctionInterfaces.ICommonFunctions commonFunctionsAd7609 = new FunctionInterfaces.CommonFunctions(
                        ad7609TransferFunctionInterface,
                        resolutionAndSnrAd7609,
                        ad7609ConversionTime,
                        ad7609Idd,
                        ad7609GainError,
                        ad7609AntiAliasing,
                        ad7609TimeDomain,
                        ad7609StepResponse,
                        histogramAd7609,
                        timingDiagramAd7609);

                    // Two-argument constructor, as for AD7606 and AD7608.
                    part = new AD7609.Ad7609(inputValidatorAd7609, commonFunctionsAd7609);
                    break;

                // Any other name throws, which reaches the caller through ModelController when the
                // chosen part changes.
                default:
                    // The exception carries no parameter name or message, so the unmatched name is
                    // not included in it. The two validators created before the switch are simply
                    // dropped.
                    throw new ArgumentOutOfRangeException();
            }
            #endregion
            // Reached only after one of the six cases has assigned part.
            return part;
        }
    }
}

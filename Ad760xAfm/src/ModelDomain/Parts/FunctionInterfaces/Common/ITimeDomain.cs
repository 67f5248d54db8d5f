/*
 * Builds time-domain output. Like the step response, it takes a transfer function, a conversion
 * time and an offset, and it also needs a gain error.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITimeDomain
    {
        #region METHODS

        TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction,
                                    double _gainError, double _conversionTime, double _offsetValue);

        #endregion
    }
}

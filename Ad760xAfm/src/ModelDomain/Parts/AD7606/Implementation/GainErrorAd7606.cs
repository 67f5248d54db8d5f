/*
 * Computes the AD7606 gain error caused by the external filter resistors. The error is a fraction
 * scaled to 2^15 codes, and every handled filter order sets the register value to 0.
 */
using System;

using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;


namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
	internal class GainErrorAd7606 : IGainError
	{
		private ConfigInputs input;
		private GainErrorOutputs output;

		public GainErrorOutputs Calculate(ConfigInputs _configInputs)
		{
			input = _configInputs;
			output = new GainErrorOutputs();
			double externalGainError;

			switch (input.FilterOrder)
			{
				case 0:
					{
						externalGainError = 0;
						output.RegisterValue = 0;
					}
					break;

				case 1:
					{
						// R1 = 1000 gives 1000 / 1001000 ≈ 0.000999, which the 2^15 scaling below
						// turns into about 32.7 codes.
						externalGainError = input.ResistorR1 / (input.ResistorR1 + 1000000);
						output.RegisterValue = 0;
					}
					break;
				case 2:
					{
						externalGainError = (input.ResistorR1 + input.ResistorR2) / ((input.ResistorR1 + input.ResistorR2) + 1000000);
						output.RegisterValue = 0;
					}
					break;
				// Filter orders other than 0, 1 or 2 throw instead of returning a result.
				default:
					throw new ArgumentOutOfRangeException("FilterOrderKey");
			}

			output.GainError = externalGainError * Math.Pow(2, 15);


			output.Valid = true;
			input = null;

			return output;
		}
	}
}

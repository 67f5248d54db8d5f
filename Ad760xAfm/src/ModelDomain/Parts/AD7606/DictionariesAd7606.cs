/*
 * Holds the AD7606 option tables, each mapping a selection key to its numeric value. The validator
 * looks keys up here and throws on any key these tables lack.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
	public static class DictionariesAd7606
	{
		public static readonly Dictionary<string, double> mode = new Dictionary<string, double>
		{
			{"Hardware", 0}
		};

		public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>
		{
			{"SE ±5", 5.0}, {"SE ±10", 10.0}
		};

		public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>
		{
			{"1", 1}, {"2", 2}, {"4", 4}, {"8", 8}, {"16", 16}, {"32", 32}, {"64", 64}
		};

	}
}

/*
 * Adds manufacturer-specific details to a VINumber by reading single characters of its VIN. Decode
 * runs a fixed sequence of private steps on the same object. Each step reads one zero-based
 * character position and compares it with strings from EncodedStrings. On a match it stores a
 * value in Plant, in SerialNumber, or in ManufacturerSpecifics under a key that also comes from
 * EncodedStrings. A shared instance is exposed through Instance.
 */
namespace VinDecoding
{
	internal class VinEnricher : VinDecoderBase
	{
		public VinEnricher() { }
		/// <summary>
		/// Upper bound for Year2; ClearYearAboveMax resets any later year to 0.
		/// </summary>
		private static readonly int maxYear = 2003;
		private static readonly VinEnricher instance = new VinEnricher();
		public static VinEnricher Instance
		{
			get
			{
				return instance;
			}
		}
		/// <summary>
		/// A Year2 of 2005 is greater than 2003 and becomes 0, while 2003 itself is kept.
		/// </summary>
		private void ClearYearAboveMax(VINDecoder.VINumber number)
		{
			if (number.Year2 > maxYear)
			{
				number.Year2 = 0;
			}
		}
		/// <summary>
		/// The steps only read VIN and write separate fields, except for two that share a key. The
		/// VIN must have at least 17 characters, or DecodeSerialNumber's Substring(14, 3) throws.
		/// The result is true whenever the steps finish without throwing.
		/// </summary>
		public bool Decode(VINDecoder.VINumber number)
		{
			ClearYearAboveMax(number);
			DecodePlant(number);
			DecodePosition4(number);
			// DecodeSeriesFromPosition6 and DecodeSeriesFromPosition7 write under the same key.
			// Because position 7 is decoded afterwards, its value is the one set last when both
			// positions match.
			DecodeSeriesFromPosition6(number);
			DecodeSerialNumber(number);
			DecodeSeriesFromPosition7(number);
			DecodePosition7(number);
			DecodePosition8(number);
			return true;
		}
		/// <summary>
		/// Reads the eighth VIN character, at index 7, and maps up to three possible values.
		/// </summary>
		private void DecodePosition8(VINDecoder.VINumber number)
		{
			string key = EncodedStrings.GetString(3546);
			string value = string.Empty;
			string character = number.VIN.Substring(7, 1);
			if (character == EncodedStrings.GetString(1557))
			{
				value = EncodedStrings.GetString(4205);
			}
			else if (character == EncodedStrings.GetString(1587))
			{
				value = EncodedStrings.GetString(4238);
			}
			else if (character == EncodedStrings.GetString(1218))
			{
				value = EncodedStrings.GetString(4275);
			}
			// An unmatched character leaves any existing entry under this key unchanged instead of
			// writing an empty string.
			if (!string.IsNullOrEmpty(value))
			{
				number.ManufacturerSpecifics[key] = value;
			}
		}
		/// <summary>
		/// Reads the seventh VIN character, at index 6, under a key different from the series key.
		/// </summary>
		private void DecodePosition7(VINDecoder.VINumber number)
		{
			string key = EncodedStrings.GetString(3659);
			string value = string.Empty;
			string character = number.VIN.Substring(6, 1);
			if (character == EncodedStrings.GetString(202))
			{
				value = EncodedStrings.GetString(4310);
			}
			else if (character == EncodedStrings.GetString(211))
			{
				value = EncodedStrings.GetString(4341);
			}
			else if (character == EncodedStrings.GetString(217))
			{
				value = EncodedStrings.GetString(4354);
			}
			else if (character == EncodedStrings.GetString(205))
			{
				value = EncodedStrings.GetString(4367);
			}
			else if (character == EncodedStrings.GetString(804))
			{
				value = EncodedStrings.GetString(4386);
			}
			if (!string.IsNullOrEmpty(value))
			{
				number.ManufacturerSpecifics[key] = value;
			}
		}
		/// <summary>
		/// Two different characters lead to the same series value in the third branch.
		/// </summary>
		private void DecodeSeriesFromPosition7(VINDecoder.VINumber number)
		{
			string key = EncodedStrings.GetString(3805);
			string value = string.Empty;
			string character = number.VIN.Substring(6, 1);
			if (character == EncodedStrings.GetString(1221))
			{
				value = EncodedStrings.GetString(3821);
			}
			else if (character == EncodedStrings.GetString(1563))
			{
				value = EncodedStrings.GetString(3834);
			}
			else if (character == EncodedStrings.GetString(3818) || character == EncodedStrings.GetString(1218))
			{
				value = EncodedStrings.GetString(3847);
			}
			else if (character == EncodedStrings.GetString(202))
			{
				value = EncodedStrings.GetString(3854);
			}
			if (!string.IsNullOrEmpty(value))
			{
				number.ManufacturerSpecifics[key] = value;
			}
		}
		private void DecodeSerialNumber(VINDecoder.VINumber number)
		{
			// Takes indexes 14 to 16, the last three characters of a 17-character VIN.
			string serial = number.VIN.Substring(14, 3);
			number.SerialNumber = serial;
		}
		/// <summary>
		/// The nested chain checks the fourth character against six candidates in order and stops
		/// at the first match.
		/// </summary>
		private void DecodePosition4(VINDecoder.VINumber number)
		{
			string key = EncodedStrings.GetString(935);
			string value = string.Empty;
			string character = number.VIN.Substring(3, 1);
			bool noMatch = !(character == EncodedStrings.GetString(1221));
			if (!noMatch)
			{
				value = EncodedStrings.GetString(4399);
			}
			else
			{
				noMatch = !(character == EncodedStrings.GetString(1560));
				if (!noMatch)
				{
					value = EncodedStrings.GetString(4416);
				}
				else
				{
					noMatch = !(character == EncodedStrings.GetString(1572));
					if (!noMatch)
					{
						value = EncodedStrings.GetString(4429);
					}
					else
					{
						noMatch = !(character == EncodedStrings.GetString(1578));
						if (!noMatch)
						{
							value = EncodedStrings.GetString(4440);
						}
						else
						{
							noMatch = !(character == EncodedStrings.GetString(1590));
							if (!noMatch)
							{
								value = EncodedStrings.GetString(4451);
							}
							else
							{
								noMatch = !(character == EncodedStrings.GetString(1557));
								if (!noMatch)
								{
									value = EncodedStrings.GetString(3865);
								}
							}
						}
					}
				}
			}
			// The flag is reused to mean "no value found", so only a matched character writes an
			// entry.
			noMatch = string.IsNullOrEmpty(value);
			if (!noMatch)
			{
				number.ManufacturerSpecifics[key] = value;
			}
		}
		/// <summary>
		/// Reads the sixth VIN character, at index 5, and writes under the series key.
		/// </summary>
		private void DecodeSeriesFromPosition6(VINDecoder.VINumber number)
		{
			string key = EncodedStrings.GetString(3805);
			string value = string.Empty;
			string character = number.VIN.Substring(5, 1);
			if (character == EncodedStrings.GetString(202))
			{
				value = EncodedStrings.GetString(3903);
			}
			else if (character == EncodedStrings.GetString(804))
			{
				value = EncodedStrings.GetString(4482);
			}
			else if (character == EncodedStrings.GetString(205))
			{
				value = EncodedStrings.GetString(4499);
			}
			else if (character == EncodedStrings.GetString(208))
			{
				value = EncodedStrings.GetString(4000);
			}
			else if (character == EncodedStrings.GetString(807))
			{
				value = EncodedStrings.GetString(4518);
			}
			if (!string.IsNullOrEmpty(value))
			{
				number.ManufacturerSpecifics[key] = value;
			}
		}
		/// <summary>
		/// Reads the eleventh VIN character, at index 10.
		/// </summary>
		private void DecodePlant(VINDecoder.VINumber number)
		{
			string plant = string.Empty;
			string character = number.VIN.Substring(10, 1);
			if (character == EncodedStrings.GetString(1578))
			{
				plant = EncodedStrings.GetString(4107);
			}
			// Plant is always assigned, so an unmatched character replaces any earlier plant with
			// an empty string.
			number.Plant = plant;
		}
		/// <summary>
		/// Returns the same string for every wmi argument.
		/// </summary>
		public string GetManufacturerName(string wmi)
		{
			return EncodedStrings.GetString(4525);
		}
	}
}

/*
 * Fills a decoded VINumber with manufacturer-specific details. Decode adjusts the model year, sets
 * fixed plant and engine-type texts, maps the fifth VIN character to a plant name, and takes the
 * last six characters as the serial number. All state shared between calls is static and
 * read-only.
 */
using System.Collections.Generic;
using VINDecoder;

namespace VinDecoding
{
    internal class VinNumberDecoder : VinDecoderBase
    {
        /// <summary>
        /// Any Year1 below this value is replaced by Year2 in Decode.
        /// </summary>
        private static readonly int _US_CALENDER_YEAR_BOUNDARY = 1995;
        private static readonly VinNumberDecoder instance = new VinNumberDecoder();

        /// <summary>
        /// Maps one VIN character to a plant name. The capacity of 17 matches the entry count.
        /// </summary>
        private static readonly Dictionary<string, string> PlantNames = new Dictionary<string, string>(17)
        {
            { EncodedStrings.GetString(1218), EncodedStrings.GetString(1596) },
            { EncodedStrings.GetString(1557), EncodedStrings.GetString(1627) },
            { EncodedStrings.GetString(1221), EncodedStrings.GetString(1666) },
            { EncodedStrings.GetString(1560), EncodedStrings.GetString(1679) },
            { EncodedStrings.GetString(1563), EncodedStrings.GetString(1706) },
            { EncodedStrings.GetString(1566), EncodedStrings.GetString(1725) },
            { EncodedStrings.GetString(1569), EncodedStrings.GetString(1744) },
            { EncodedStrings.GetString(1224), EncodedStrings.GetString(1759) },
            { EncodedStrings.GetString(1572), EncodedStrings.GetString(1774) },
            { EncodedStrings.GetString(1575), EncodedStrings.GetString(1785) },
            { EncodedStrings.GetString(1578), EncodedStrings.GetString(1812) },
            { EncodedStrings.GetString(1581), EncodedStrings.GetString(1823) },
            { EncodedStrings.GetString(1584), EncodedStrings.GetString(1838) },
            { EncodedStrings.GetString(1587), EncodedStrings.GetString(1853) },
            { EncodedStrings.GetString(1590), EncodedStrings.GetString(1862) },
            { EncodedStrings.GetString(1230), EncodedStrings.GetString(1881) },
            { EncodedStrings.GetString(1593), EncodedStrings.GetString(1906) },
        };

        public VinNumberDecoder() { }

        public static VinNumberDecoder Instance => instance;

        private void SerialNumber6(VINumber v)
        {
            // Takes zero-based positions 11 to 16, the last six characters of a 17-character VIN.
            // A shorter VIN makes Substring throw ArgumentOutOfRangeException.
            string s = v.VIN.Substring(11, 6);
            v.SerialNumber = s;
        }

        private void Plant1Factory1(VINumber v)
        {
            // Uses the fifth VIN character as the lookup key.
            string c = v.VIN.Substring(4, 1);
            string key = EncodedStrings.GetString(935);

            var plant = string.Empty;

            string name;
            if (c != null && PlantNames.TryGetValue(c, out name))
            {
                plant = name;
            }

            // The entry is written only when the lookup found a name. An unknown character leaves
            // ManufacturerSpecifics unchanged.
            if (!string.IsNullOrEmpty(plant))
            {
                v.ManufacturerSpecifics[key] = plant;
            }
        }

        public bool Decode(VINumber v)
        {
            // For example, Year1 1985 and Year2 2015 become Year1 2015 and Year2 0.
            if (v.Year1 < _US_CALENDER_YEAR_BOUNDARY)
            {
                v.Year1 = v.Year2;
                v.Year2 = 0;
            }

            v.Plant = EncodedStrings.GetString(1919);
            Plant1Factory1(v);
            v.EngineType = EncodedStrings.GetString(1950);
            SerialNumber6(v);
            // Always returns true when it finishes; bad input surfaces only as an exception.
            return true;
        }

        public string GetManufacturerName(string vin)
        {
            // Ignores vin and returns the same name for every input.
            return EncodedStrings.GetString(1957);
        }
    }
}

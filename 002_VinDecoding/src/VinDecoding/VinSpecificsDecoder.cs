/*
 * Fills in fields of a VINumber from fixed character positions of its VIN and is used through one
 * shared instance. Decode calls each position decoder in turn. Each decoder takes a substring by
 * zero-based index and compares it with strings read from EncodedStrings by offset. A match is
 * written to ManufacturerSpecifics, EngineType or Plant, and the first match in each chain wins.
 * The serial number is copied without any check.
 */
namespace VinDecoding
{
    using VINDecoder;

    internal class VinSpecificsDecoder : VinDecoderBase
    {
        /// <summary>
        /// Created eagerly in the static field initializer; the shown members keep no per-call
        /// state, so callers can share this instance.
        /// </summary>
        private static readonly VinSpecificsDecoder instance = new VinSpecificsDecoder();

        public static VinSpecificsDecoder Instance
        {
            get { return VinSpecificsDecoder.instance; }
        }

        /// <summary>
        /// Fourteenth through seventeenth digits, serial number
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeSerialNumber(VINumber vinNumber)
        {
            // Indices 13 to 16 are the last four characters of a 17-character VIN. A shorter VIN
            // makes Substring throw ArgumentOutOfRangeException.
            var serialNumber = vinNumber.VIN.Substring(13, 4);
            vinNumber.SerialNumber = serialNumber;
        }

        /// <summary>
        /// Thirteenth digit
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeThirteenthDigit(VINumber vinNumber)
        {
            string key = EncodedStrings.GetString(795);
            // Starting from empty lets the check at the end tell a match from no match.
            string value = string.Empty;
            // Index 12 is the thirteenth character. The comparand offsets 1218, 1557, 1221 and
            // 1587 are also used by DecodeFifthDigit, so both chains test against the same
            // strings.
            var digit = vinNumber.VIN.Substring(12, 1);
            if (digit == EncodedStrings.GetString(1218))
            {
                value = EncodedStrings.GetString(4570);
            }
            else if (digit == EncodedStrings.GetString(1557))
            {
                value = EncodedStrings.GetString(4585);
            }
            else if (digit == EncodedStrings.GetString(1221))
            {
                value = EncodedStrings.GetString(4610);
            }
            else if (digit == EncodedStrings.GetString(1560))
            {
                value = EncodedStrings.GetString(4629);
            }
            else if (digit == EncodedStrings.GetString(1566))
            {
                value = EncodedStrings.GetString(4648);
            }
            else if (digit == EncodedStrings.GetString(1569))
            {
                value = EncodedStrings.GetString(4687);
            }
            else if (digit == EncodedStrings.GetString(1224))
            {
                value = EncodedStrings.GetString(4726);
            }
            else if (digit == EncodedStrings.GetString(1572))
            {
                value = EncodedStrings.GetString(4755);
            }
            else if (digit == EncodedStrings.GetString(1575))
            {
                value = EncodedStrings.GetString(4784);
            }
            else if (digit == EncodedStrings.GetString(1578))
            {
                value = EncodedStrings.GetString(4821);
            }
            else if (digit == EncodedStrings.GetString(1581))
            {
                value = EncodedStrings.GetString(4846);
            }
            else if (digit == EncodedStrings.GetString(1587))
            {
                value = EncodedStrings.GetString(4881);
            }
            else if (digit == EncodedStrings.GetString(1590))
            {
                value = EncodedStrings.GetString(4910);
            }
            else if (digit == EncodedStrings.GetString(1227))
            {
                value = EncodedStrings.GetString(4941);
            }

            // Only a non-empty result is written, so an unmatched digit leaves any existing entry
            // under this key as it was.
            if (!string.IsNullOrEmpty(value))
            {
                vinNumber.ManufacturerSpecifics[key] = value;
            }
        }

        /// <summary>
        /// Thirteenth digit, grouped
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeThirteenthDigitGroup(VINumber vinNumber)
        {
            string key = EncodedStrings.GetString(935);
            string value = string.Empty;
            // Reads the same thirteenth character as DecodeThirteenthDigit but compares it with a
            // separate two-entry set and stores the result under its own key.
            var digit = vinNumber.VIN.Substring(12, 1);
            if (digit == EncodedStrings.GetString(208))
            {
                value = EncodedStrings.GetString(4972);
            }
            else if (digit == EncodedStrings.GetString(220))
            {
                value = EncodedStrings.GetString(4983);
            }

            if (!string.IsNullOrEmpty(value))
            {
                vinNumber.ManufacturerSpecifics[key] = value;
            }
        }

        /// <summary>
        /// Sixth through eighth digits
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeSixthToEighthDigits(VINumber vinNumber)
        {
            var key = EncodedStrings.GetString(4994);
            string value = string.Empty;
            // Takes indices 5 to 7 and compares the three characters as one string. The whole
            // substring must match, not a prefix.
            var digits = vinNumber.VIN.Substring(5, 3);
            if (digits == EncodedStrings.GetString(5019))
            {
                // Offset 4972 is also a result of DecodeThirteenthDigitGroup, and offset 5033 is
                // also a result of DecodeEngineType.
                value = EncodedStrings.GetString(4972);
            }
            else if (digits == EncodedStrings.GetString(5026))
            {
                value = EncodedStrings.GetString(5033);
            }

            if (!string.IsNullOrEmpty(value))
            {
                vinNumber.ManufacturerSpecifics[key] = value;
            }
        }

        /// <summary>
        /// Fifth digit
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeFifthDigit(VINumber vinNumber)
        {
            string key = EncodedStrings.GetString(5046);
            string value = string.Empty;
            // Index 4 is the fifth character.
            var digit = vinNumber.VIN.Substring(4, 1);
            if (digit == EncodedStrings.GetString(1218))
            {
                value = EncodedStrings.GetString(5065);
            }
            else if (digit == EncodedStrings.GetString(1557))
            {
                value = EncodedStrings.GetString(5090);
            }
            else if (digit == EncodedStrings.GetString(1221))
            {
                value = EncodedStrings.GetString(5145);
            }
            else if (digit == EncodedStrings.GetString(1587))
            {
                value = EncodedStrings.GetString(5220);
            }

            if (!string.IsNullOrEmpty(value))
            {
                vinNumber.ManufacturerSpecifics[key] = value;
            }
        }

        /// <summary>
        /// Fourth digit, engine code
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodeEngineType(VINumber vinNumber)
        {
            string value = string.Empty;
            // Index 3 is the fourth character. The result goes to the EngineType property rather
            // than ManufacturerSpecifics, so no key is read.
            var digit = vinNumber.VIN.Substring(3, 1);
            if (digit == EncodedStrings.GetString(1587))
            {
                value = EncodedStrings.GetString(5247);
            }
            else if (digit == EncodedStrings.GetString(1227))
            {
                value = EncodedStrings.GetString(5033);
            }
            else if (digit == EncodedStrings.GetString(3247))
            {
                value = EncodedStrings.GetString(5254);
            }
            else if (digit == EncodedStrings.GetString(2452))
            {
                value = EncodedStrings.GetString(5277);
            }
            else if (digit == EncodedStrings.GetString(2023))
            {
                value = EncodedStrings.GetString(5300);
            }
            else if (digit == EncodedStrings.GetString(1593))
            {
                value = EncodedStrings.GetString(5307);
            }
            else if (digit == EncodedStrings.GetString(1578))
            {
                value = EncodedStrings.GetString(5330);
            }

            // An unmatched character leaves any earlier EngineType value in place.
            if (!string.IsNullOrEmpty(value))
            {
                vinNumber.EngineType = value;
            }
        }

        /// <summary>
        /// Eleventh digit, Plant Code
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        private void DecodePlant(VINumber vinNumber)
        {
            // Index 10 is the eleventh character. No value is assigned when the character matches
            // neither string, so Plant keeps its prior value.
            var digit = vinNumber.VIN.Substring(10, 1);
            if (digit == EncodedStrings.GetString(1224))
            {
                vinNumber.Plant = EncodedStrings.GetString(5351);
            }
            else if (digit == EncodedStrings.GetString(1557))
            {
                vinNumber.Plant = EncodedStrings.GetString(5364);
            }
        }

        /// <summary>
        /// Append manufacturer specifics
        /// </summary>
        /// <param name="vinNumber">Vehicle Identification Number</param>
        public bool Decode(VINumber vinNumber)
        {
            // Each decoder reads the VIN on its own, and the writes go to separate fields. With a
            // VIN of 13 to 16 characters, the earlier decoders have already written their fields
            // when DecodeSerialNumber throws, which leaves the object partly filled. With fewer
            // than 11 characters, DecodePlant throws before anything is written.
            DecodePlant(vinNumber);
            DecodeEngineType(vinNumber);
            DecodeFifthDigit(vinNumber);
            DecodeSixthToEighthDigits(vinNumber);
            DecodeThirteenthDigitGroup(vinNumber);
            DecodeThirteenthDigit(vinNumber);
            DecodeSerialNumber(vinNumber);
            // Every call that does not throw returns true; a VIN that is too short shows up as an
            // exception.
            return true;
        }

        public string GetManufacturerName(string vinNumber)
        {
            // The argument is not used; one fixed string from the table is returned for any input.
            return EncodedStrings.GetString(5383);
        }
    }
}

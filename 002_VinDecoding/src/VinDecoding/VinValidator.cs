/*
 * Reads fixed character positions of a VIN and fills a VINDecoder.VINumber with text looked up
 * through EncodedStrings.GetString. Decode runs the per-position helpers in sequence. Each helper
 * takes a substring at its own offset, compares it against looked-up codes in an if/else chain,
 * and writes the matching text to Plant, SerialNumber, EngineType or a ManufacturerSpecifics
 * entry. The helpers share nothing except the VINumber passed in, and the engine-type lookup also
 * reads Year1, so Year1 must be set before Decode is called. GetManufacturerName works separately
 * on a raw VIN string and returns its result instead of storing it.
 */
using System.Text;

namespace VinDecoding
{
    internal class VinValidator : VinDecoderBase
    {
        /// <summary>
        /// The single instance is created when the type initialises, and Instance hands out that
        /// same object every time; the class declares no fields that could carry state from one
        /// decode to the next.
        /// </summary>
        private static readonly VinValidator instance = new VinValidator();
        public static VinValidator Instance { get { return instance; } }
        /// <summary>
        /// Every helper calls Substring at fixed offsets, so VIN must be at least 17 characters or
        /// an ArgumentOutOfRangeException escapes before true is returned. A VIN that is long
        /// enough always yields true, even when no code matches; in that case the assigned fields
        /// are left empty.
        /// </summary>
        public bool Decode(VINDecoder.VINumber vinNumber)
        {
            DecodePlant(vinNumber);
            DecodeSerialNumber(vinNumber);
            DecodeEngineType(vinNumber);
            DecodeModelCode(vinNumber);
            DecodeSeventhPosition(vinNumber);
            DecodeSeventhPositionGroup(vinNumber);
            DecodeEighthPosition(vinNumber);
            return true;
        }

        private void DecodeEighthPosition(VINDecoder.VINumber vinNumber)
        {
            string position = EncodedStrings.GetString(127);
            string proh = EncodedStrings.GetString(152);
            string key = EncodedStrings.GetString(177);

            string Value = string.Empty;
            string value2 = string.Empty;
            string value3 = string.Empty;
            // Index 7 is the eighth character. The comparison codes here reuse lookup indices that
            // the seventh-position methods also compare against, so one looked-up character can
            // mean different things depending on its position.
            string sDisplacement = vinNumber.VIN.Substring(7, 1);

            if (sDisplacement == EncodedStrings.GetString(202))
            {
                Value = EncodedStrings.GetString(226);
            }
            else if (sDisplacement == EncodedStrings.GetString(205))
            {
                Value = EncodedStrings.GetString(251);
                value2 = EncodedStrings.GetString(268);
                value3 = EncodedStrings.GetString(295);
            }
            else if (sDisplacement == EncodedStrings.GetString(208))
            {
                Value = EncodedStrings.GetString(302);
                value2 = EncodedStrings.GetString(327);
            }
            else if (sDisplacement == EncodedStrings.GetString(211))
            {
                Value = EncodedStrings.GetString(354);
                value2 = EncodedStrings.GetString(371);
                value3 = EncodedStrings.GetString(406);
            }
            else if (sDisplacement == EncodedStrings.GetString(214))
            {
                Value = EncodedStrings.GetString(439);
                value2 = EncodedStrings.GetString(504);
                value3 = EncodedStrings.GetString(547);
            }
            else if (sDisplacement == EncodedStrings.GetString(217))
            {
                Value = EncodedStrings.GetString(554);
            }
            else if (sDisplacement == EncodedStrings.GetString(220))
            {
                Value = EncodedStrings.GetString(609);
                value2 = EncodedStrings.GetString(616);
                value3 = EncodedStrings.GetString(645);
            }
            else if (sDisplacement == EncodedStrings.GetString(223))
            {
                Value = EncodedStrings.GetString(702);
                value2 = EncodedStrings.GetString(727);
                value3 = EncodedStrings.GetString(758);
            }
            // The writes are nested: value2 is stored only when Value is non-empty, and value3
            // only when value2 is also non-empty. An unmatched character therefore adds no key at
            // all, and the single-value branches add only the position key.
            if (!(string.IsNullOrEmpty(Value)))
            {
                vinNumber.ManufacturerSpecifics[position] = Value;

                if (!(string.IsNullOrEmpty(value2)))
                {
                    vinNumber.ManufacturerSpecifics[proh] = value2;

                    if (!(string.IsNullOrEmpty(value3)))
                    {
                        vinNumber.ManufacturerSpecifics[key] = value3;
                    }
                }
            }
        }
        private void DecodeSeventhPosition(VINDecoder.VINumber vinNumber)
        {
            string Key4Values = EncodedStrings.GetString(795);
            string v1 = string.Empty;

            // Index 6 is the seventh character, the same one DecodeSeventhPositionGroup reads.
            // Each branch accepts two codes except the last, and a character outside all of them
            // writes no entry.
            string p6 = vinNumber.VIN.Substring(6, 1);

            if (p6 == EncodedStrings.GetString(804) || p6 == EncodedStrings.GetString(205))
            {
                v1 = EncodedStrings.GetString(810);
            }
            else if (p6 == EncodedStrings.GetString(208) || p6 == EncodedStrings.GetString(807))
            {
                v1 = EncodedStrings.GetString(827);
            }
            else if (p6 == EncodedStrings.GetString(211) || p6 == EncodedStrings.GetString(214))
            {
                v1 = EncodedStrings.GetString(840);
            }
            else if (p6 == EncodedStrings.GetString(220))
            {
                v1 = EncodedStrings.GetString(865);
            }
            if (!(string.IsNullOrEmpty(v1)))
            {
                vinNumber.ManufacturerSpecifics[Key4Values] = v1;
            }
        }
        private void DecodeSeventhPositionGroup(VINDecoder.VINumber vinNumber)
        {
            string Key5Values = EncodedStrings.GetString(886);
            string value4 = string.Empty;

            string get80 = vinNumber.VIN.Substring(6, 1);

            // These five codes form the first bucket and the remaining two codes form the second,
            // so this method sorts the same seven characters coarser than DecodeSeventhPosition
            // does. For example, code 220 gets its own result there but shares one with code 214
            // here.
            if (get80 == EncodedStrings.GetString(804)
                || get80 == EncodedStrings.GetString(205)
                || get80 == EncodedStrings.GetString(208)
                || get80 == EncodedStrings.GetString(807)
                || get80 == EncodedStrings.GetString(211))
            {
                value4 = EncodedStrings.GetString(921);
            }
            else if (get80 == EncodedStrings.GetString(214) || get80 == EncodedStrings.GetString(220))
            {
                value4 = EncodedStrings.GetString(928);
            }
            if (!(string.IsNullOrEmpty(value4)))
            {
                vinNumber.ManufacturerSpecifics[Key5Values] = value4;
            }
        }
        private void DecodeModelCode(VINDecoder.VINumber vinNumber)
        {
            string RClRecallTechnician2 = EncodedStrings.GetString(935);
            string value2208 = string.Empty;
            // Characters 4 to 6 are the same three that DecodeEngineType matches. Here codes 967
            // and 974 map to one result, while DecodeEngineType gives them separate strings.
            string index5 = vinNumber.VIN.Substring(3, 3);

            if (index5 == EncodedStrings.GetString(946))
            {
                value2208 = EncodedStrings.GetString(995);
            }
            else if (index5 == EncodedStrings.GetString(953))
            {
                value2208 = EncodedStrings.GetString(1016);
            }
            else if (index5 == EncodedStrings.GetString(960))
            {
                value2208 = EncodedStrings.GetString(1037);
            }
            else if (index5 == EncodedStrings.GetString(967) || index5 == EncodedStrings.GetString(974))
            {
                value2208 = EncodedStrings.GetString(1056);
            }
            else if (index5 == EncodedStrings.GetString(981))
            {
                value2208 = EncodedStrings.GetString(1101);
            }
            else if (index5 == EncodedStrings.GetString(988))
            {
                value2208 = EncodedStrings.GetString(1120);
            }
            if (!(string.IsNullOrEmpty(value2208)))
            {
                vinNumber.ManufacturerSpecifics[RClRecallTechnician2] = value2208;
            }
        }
        private void DecodeEngineType(VINDecoder.VINumber vinNumber)
        {
            string re0 = string.Empty;

            string position9 = vinNumber.VIN.Substring(3, 3);

            if (position9 == EncodedStrings.GetString(946))
            {
                re0 = EncodedStrings.GetString(1141);
            }
            else if (position9 == EncodedStrings.GetString(953))
            {
                // The negated test is true only for 2005 and 2006 inclusive. Year1 = 2006 takes
                // the first string; Year1 = 2007 or 2004 takes the second.
                if (!(vinNumber.Year1 > 2006 || vinNumber.Year1 < 2005)) { re0 = EncodedStrings.GetString(1152); }
                else { re0 = EncodedStrings.GetString(1163); }
            }
            else if (position9 == EncodedStrings.GetString(960))
            {
                re0 = EncodedStrings.GetString(1174);
            }
            else if (position9 == EncodedStrings.GetString(967))
            {
                re0 = EncodedStrings.GetString(1185);
            }
            else if (position9 == EncodedStrings.GetString(974))
            {
                re0 = EncodedStrings.GetString(1196);
            }
            else if (position9 == EncodedStrings.GetString(981))
            {
                re0 = EncodedStrings.GetString(1207);
            }
            else if (position9 == EncodedStrings.GetString(988))
            {
                // Codes 960 and 988 resolve to the same lookup, 1174.
                re0 = EncodedStrings.GetString(1174);
            }
            // EngineType is assigned unconditionally, so an unmatched code overwrites any earlier
            // value with an empty string. The ManufacturerSpecifics writes, by contrast, are
            // skipped when empty.
            vinNumber.EngineType = re0;
        }
        private void DecodeSerialNumber(VINDecoder.VINumber vinNumber)
        {
            // The six characters starting at index 11 are characters 12 to 17, the last six of a
            // 17-character VIN, and they are stored unchanged with no check on their content.
            string yu3 = vinNumber.VIN.Substring(11, 6);

            vinNumber.SerialNumber = yu3;

        }
        private void DecodePlant(VINDecoder.VINumber vinNumber)
        {
            string RecallRepairCoordinator3 = string.Empty;

            // Index 10 is the eleventh character.
            string position7 = vinNumber.VIN.Substring(10, 1);

            if (position7 == EncodedStrings.GetString(1218))
            {
                RecallRepairCoordinator3 = EncodedStrings.GetString(1233);
            }
            else if (position7 == EncodedStrings.GetString(1221))
            {
                RecallRepairCoordinator3 = EncodedStrings.GetString(1266);
            }
            else if (position7 == EncodedStrings.GetString(1224))
            {
                RecallRepairCoordinator3 = EncodedStrings.GetString(1297);
            }
            else if (position7 == EncodedStrings.GetString(1227))
            {
                RecallRepairCoordinator3 = EncodedStrings.GetString(1332);
            }
            else if (position7 == EncodedStrings.GetString(1230))
            {
                RecallRepairCoordinator3 = EncodedStrings.GetString(1355);
            }

            // As with EngineType, Plant is set even when no code matched, leaving it as an empty
            // string.
            vinNumber.Plant = RecallRepairCoordinator3;

        }
        /// <summary>
        /// This method is not called by Decode. It compares only the first three characters, so a
        /// vin shorter than three characters makes Substring throw, and an unmatched prefix returns
        /// an empty string rather than null.
        /// </summary>
        public string GetManufacturerName(string vin)
        {
            string sCountry = vin.Substring(0, 3);
            string sCountry2 = string.Empty;

            if (sCountry == EncodedStrings.GetString(43))
            {
                sCountry2 = EncodedStrings.GetString(1394);
            }
            else if (sCountry == EncodedStrings.GetString(50))
            {
                sCountry2 = EncodedStrings.GetString(1443);
            }
            else if (sCountry == EncodedStrings.GetString(57))
            {
                sCountry2 = EncodedStrings.GetString(1510);
            }
            return sCountry2;
        }
    }
}

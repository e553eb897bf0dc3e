/*
 * Validates 17-character vehicle identification numbers by their check digit, and decodes the
 * leading characters into a region, a country of origin and a manufacturer and the tenth character
 * into a model year. IsValid and GetCheckSumValue apply the same three input guards and then call
 * GetChecksum, which upper-cases the VIN, weights each character through CharacterToInteger and
 * vinMultipliers in GetMultipliedResult, and reduces the sum modulo 11. Region and CountryOfOrigin
 * run the same six ordered tests on the first character, and CountryOfOrigin then hands the
 * upper-cased VIN to one per-region helper that also reads the second character. Manufacturer
 * tries ManufacturerRegistry first and falls back to a static dictionary that is built lazily
 * under a lock. Year1 and Year2 both call DecodeYear, which maps the tenth character to two
 * candidate years thirty apart and checks the later one against the current calendar year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VinDecoding;

namespace VINDecoder
{
    /// <summary>
    /// Implements VIN validation and decoding.
    /// Decodes the VIN based on the WMI (world manufacturer identifier), which is the 
    /// first three characters of the VIN. Returns the region of the world, the country 
    /// of origin, the manufacturer and the model year.
    /// </summary>
    public static class VINCheck
    {
        #region Constsnts

        /// <summary>
        /// Defines the position of the checksum digit within the VIN.
        /// </summary>
        private const int VIN_CHECKSUM_LENGTH = 8;
        /// <summary>
        /// Defines the VIN length, in characters.
        /// </summary>
        internal const int VinLength = 17;

        #endregion

        #region Private Members

        /// <summary>
        /// Fallback lookup from two- or three-character VIN prefixes to manufacturer names; it
        /// stays null until the first Manufacturer call with a 17-character VIN, which fills it
        /// through InitManufacturers, and it is then shared by every later call in the process.
        /// </summary>
        private static Dictionary<string, string> _manufacturerWmi = null;
        /// <summary>
        /// Dedicated monitor for the lazy initialisation in Manufacturer; a private object is used
        /// so that no outside code can take the same lock.
        /// </summary>
        private static readonly object _manufacturerWmiLock = new object();

        /// <summary>
        /// Regular expression that matches VIN contents which are not allowed.
        /// A VIN that matches it is rejected before the checksum is calculated.
        /// </summary>
        private static readonly Regex _vinCheckSum = new Regex(EncodedStrings.GetString(17406));

        /// <summary>
        /// Weight of each VIN position in the checksum calculation.
        /// </summary>
        private static readonly int[] vinMultipliers = new int[] { 8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2 };

        /// <summary>
        /// Validity check via VIN checksum calculation.
        /// </summary>
        /// <param name="vin">The VIN to test for authenticity.</param>
        /// <returns>True if the checksum digit of the VIN is correct.</returns>
        public static bool IsValid(string vin)
        {
            #region Initial input sanitization

            // Make sure there's actual input
            if (string.IsNullOrEmpty(vin))
            {
                // Null and empty input is rejected before vin.Length is read, so a null argument
                // never raises NullReferenceException here; GetCheckSumValue answers the same
                // input with a space instead of false.
                return false;      // Got nothing.
            }

            // Incorrect length?
            if (vin.Length != VinLength)
            {
                // Only exactly 17 characters pass, which also guarantees that the index 8 read
                // below and every index used by GetMultipliedResult against the 17-entry
                // vinMultipliers array exist.
                return false;      // Bad input.
            }

            // Silly characters?
            if (_vinCheckSum.IsMatch(vin))
            {
                // The pattern test comes before any arithmetic, so GetChecksum, and with it the
                // int.Parse fallback in CharacterToInteger, only ever sees strings that the
                // pattern does not match.
                return false;      // Bad input.
            }

            #endregion

            #region Checksum calculation
            // GetChecksum works on an upper-cased copy and always yields one of '0' to '9' or 'X';
            // the comparison below reads position 8 from an upper-cased copy too, so a lower-case
            // 'x' in that position matches a computed 'X'.
            char checksumValue = GetChecksum(vin);
            // Checksum validate the VIN number
            return (checksumValue == vin.ToUpper()[VIN_CHECKSUM_LENGTH]);

            #endregion
        }

        /// <summary>
        /// Returns the cheksum digit value for the given VIN number.
        /// </summary>
        /// <param name="vin">VIN number for which to extract a check sum digit.</param>
        /// <returns>The expected checksum digit of the given VIN, as a character,
        /// or a space, if the VIN is invalid.</returns>
        public static char GetCheckSumValue(string vin)
        {
            #region Initial sanity checks

            // Same three guards as IsValid, in the same order, but every rejection returns a
            // space, a character GetChecksum never produces, so callers can tell a rejected VIN
            // from a computed digit.
            if (String.IsNullOrEmpty(vin))
            {
                // A null VIN returns here, before Length is touched.
                return ' ';
            }

            // Make sure VIN conforms
            if (vin.Length != VinLength)
            {
                // Lengths other than 17 stop here, which keeps GetMultipliedResult inside the
                // bounds of vinMultipliers.
                return ' ';
            }

            // Check for characters that are not allowed
            if (_vinCheckSum.IsMatch(vin))
            {
                // A VIN matching the disallowed-content pattern is rejected before
                // CharacterToInteger can parse any of its characters.
                return ' ';
            }

            #endregion

            // Returns the digit the VIN ought to carry, whatever its ninth character actually is;
            // for example "11111111111111111" yields '1', because the weights sum to 89 and 89 %
            // 11 is 1.
            return GetChecksum(vin);
        }

        /// <summary>
        /// Translates the given character to its numeric value, as per the VIN checksum
        /// algorithm
        /// </summary>
        /// <param name="character">The character contained in the VIN, to be 
        /// translated to its numeric value.</param>
        /// <returns>The numeric value of the given VIN character.</returns>
        private static int CharacterToInteger(char character)
        {
            // Every branch of the switch below assigns result, so this zero is never returned as
            // it stands.
            int result = 0;
            // Matching is exact and case-sensitive. GetChecksum upper-cases the VIN first, so only
            // upper-case letters arrive on that path. The letters run through the values in three
            // passes: A to H give 1 to 8, J to N give 1 to 5 with P at 7 and R at 9, and S to Z
            // give 2 to 9. There is no case for I, O or Q.
            switch (character)
            {
                // Both letters that start a pass share the value 1.
                case 'A':
                case 'J':
                    result = 1;
                    break;

                // The third pass starts at S with 2, so this group and the following three each
                // hold three letters.
                case 'B':
                case 'K':
                case 'S':
                    result = 2;
                    break;

                case 'C':
                case 'L':
                case 'T':
                    result = 3;
                    break;

                case 'D':
                case 'M':
                case 'U':
                    result = 4;
                    break;

                case 'E':
                case 'N':
                case 'V':
                    result = 5;
                    break;

                // Only two letters share 6, because there is no case for O.
                case 'F':
                case 'W':
                    result = 6;
                    break;

                // The letters at the same offset in each of the three passes share 7.
                case 'G':
                case 'P':
                case 'X':
                    result = 7;
                    break;

                // Only two letters share 8, because there is no case for Q.
                case 'H':
                case 'Y':
                    result = 8;
                    break;

                // R and Z share 9; there is no case for I.
                case 'R':
                case 'Z':
                    result = 9;
                    break;

                // Digits '0' to '9' parse to their own value. Any other character, for example 'I'
                // or a lower-case letter, makes int.Parse throw FormatException, which propagates
                // out of IsValid or GetCheckSumValue to the caller.
                default:
                    result = int.Parse(character.ToString());
                    break;
            }

            // The result is always between 0 and 9, which keeps the weighted sum small.
            return result;
        }

        /// <summary>
        /// Multiplies each character in the given vin by it's corresponding VIN multiplier, and 
        /// returns the resultant.
        /// </summary>
        /// <param name="vin">The VIN string to carry out the multiplication 
        /// operation upon.</param>
        /// <returns>The product of the VIN multiplication, for use in the VIN 
        /// checksum algorithm.</returns>
        private static int GetMultipliedResult(string vin)
        {
            // The largest possible sum is 9 times the total of the weights (89), that is 801, so
            // the accumulator cannot overflow an int.
            int result = 0;

            #region Vin multiply loop
            // The loop bound comes from the string, not from vinMultipliers. A string longer than
            // 17 characters would index past the array and throw IndexOutOfRangeException, which
            // is why both public callers insist on exactly 17 characters.
            for (int i = 0; i <= vin.Length - 1; i++)
            {
                // Position 8 carries weight 0, so the check digit never contributes to its own
                // computation. For "11111111111111111" each term is 1 times its weight and the sum
                // is 8+7+6+5+4+3+2+10+0+9+8+7+6+5+4+3+2 = 89.
                result += CharacterToInteger(vin[i]) * vinMultipliers[i];
            }
            #endregion

            // The raw weighted sum; GetChecksum takes it modulo 11.
            return result;
        }

        /// <summary>
        /// Calculates the checksum digit of the given VIN.
        /// </summary>
        /// <param name="value">The VIN for which the checksum digit is calculated.</param>
        /// <returns>The checksum digit, or 'X' for a remainder of ten.</returns>
        private static char GetChecksum(string value)
        {
            // The VIN is upper-cased before weighting because CharacterToInteger only knows
            // upper-case letters. The modulo leaves a value from 0 to 10; for example, a weighted
            // sum of 351 leaves 351 - 341 = 10.
            int productValue = GetMultipliedResult(value.ToUpper()) % 11;

            // Remainders 0 to 9 become their single digit character through ToString()[0], and 10
            // has no single digit, so it becomes 'X'; 89 % 11 = 1 gives '1', and 351 % 11 = 10
            // gives 'X'.
            return (productValue == 10) ? 'X' : (productValue.ToString()[0]);
        }

        /// <summary>
        /// Determines the region, given the first character of the VIN.
        /// </summary>
        /// <param name="vin">The VIN number for which region of origin is to be 
        /// determined.</param>
        /// <returns>The appropriate region specified in the given VIN.</returns>
        public static string Region(string vin)
        {
            #region Pre work
            // Though vin will be checked prior to calling this method, do it here anyway.
            // Make sure there's input to check.
            if (string.IsNullOrEmpty(vin) || vin.Length != VinLength)
            {
                // Null, empty and wrong-length input give an empty string. No pattern or checksum
                // test runs here, so a 17-character VIN with a wrong check digit is still decoded.
                return string.Empty;
            }

            // Convert to upper case, for validity.
            var upperVIN = vin.ToUpper();
            // Stays empty when the first character falls into none of the six tests below.
            var result = string.Empty;

            // Extract the first digit, it determines an entire region.
            string wmt1 = upperVIN.Substring(0, 1).ToUpper();
            #endregion

            // First region: characters strictly between the two bounds.
            if ((wmt1.CompareTo(EncodedStrings.GetString(202)) > 0) && (wmt1.CompareTo(EncodedStrings.GetString(214)) < 0))
            {
                // The first test is exclusive at both ends, unlike the inclusive ranges of the
                // later tests. Its two bounds reappear as exact matches in the next two tests, so
                // those two characters skip this branch and land in the second and third branches.
                // The branches are else-if, so the first match wins.
                result = EncodedStrings.GetString(8928);
            }
            // Second region: two single characters.
            else if ((wmt1 == EncodedStrings.GetString(214)) || (wmt1 == EncodedStrings.GetString(217)))
            {
                // GetString(214), the exclusive upper bound of the first test, is one of the two
                // exact characters matched here.
                result = EncodedStrings.GetString(8955);
            }
            // Third region: three single characters.
            else if ((wmt1 == EncodedStrings.GetString(202)) || (wmt1 == EncodedStrings.GetString(220)) || (wmt1 == EncodedStrings.GetString(223)))
            {
                // GetString(202), the exclusive lower bound of the first test, is one of the three
                // exact characters matched here.
                result = EncodedStrings.GetString(8970);
            }
            // Fourth region: a range of letters.
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1560)) <= 0))
            {
                // Inclusive range on the first character. Its lower bound is also the first
                // character that Africa tests for, and its upper bound is one of the characters
                // Africa tests.
                result = EncodedStrings.GetString(8997);
            }
            // Fifth region: a range of letters.
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1572)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1590)) <= 0))
            {
                // Inclusive range on the first character. Its lower bound is the first character
                // Asia tests for, and its upper bound is the last character Asia tests for.
                result = EncodedStrings.GetString(9010);
            }
            // Sixth region: a range of letters.
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1593)) <= 0))
            {
                // Inclusive range on the first character. Its bounds are the first and the last
                // characters that Europe tests for.
                result = EncodedStrings.GetString(3834);
            }

            // One region name, or empty when no test matched.
            return result;
        }

        /// <summary>
        /// Determines the country of origin, given the first two characters of the VIN.
        /// </summary>
        /// <param name="vin">The VIN number for which country of origin is to be 
        /// determined.</param>
        /// <returns>The appropriate country of origin specified in the given VIN.</returns>
        public static string CountryOfOrigin(string vin)
        {
            #region Pre work
            // Though vin will be checked prior to calling this method, do it here anyway.
            // Make sure there's input to check.
            if (string.IsNullOrEmpty(vin) || vin.Length != VinLength)
            {
                // Same guard as Region, so the per-region helpers below can read the first two
                // characters without any length checks of their own.
                return string.Empty;
            }

            // Convert to upper case, for validity.
            var upperVIN = vin.ToUpper();
            // Stays empty when no region test matches, or when the chosen helper finds no match
            // for the second character.
            var result = string.Empty;

            // Extract the first character, it determines the region to look in.
            string wmt1 = upperVIN.Substring(0, 1).ToUpper();
            #endregion

            // The regions are checked in the same order as in Region().
            if ((wmt1.CompareTo(EncodedStrings.GetString(202)) > 0) && (wmt1.CompareTo(EncodedStrings.GetString(214)) < 0))
            {
                // The helper receives the whole upper-cased VIN, not just the prefix, and reads
                // the first two characters itself.
                result = NorthAmerica(upperVIN);
            }
            else if ((wmt1 == EncodedStrings.GetString(214)) || (wmt1 == EncodedStrings.GetString(217)))
            {
                // Reached for the same two exact first characters that Region maps to its second
                // region.
                result = Australia(upperVIN);
            }
            else if ((wmt1 == EncodedStrings.GetString(202)) || (wmt1 == EncodedStrings.GetString(220)) || (wmt1 == EncodedStrings.GetString(223)))
            {
                // Reached for the same three exact first characters that Region maps to its third
                // region.
                result = SouthAmerica(upperVIN);
            }
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1560)) <= 0))
            {
                // The inclusive range here matches the fourth test in Region.
                result = Africa(upperVIN);
            }
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1572)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1590)) <= 0))
            {
                // The inclusive range here matches the fifth test in Region.
                result = Asia(upperVIN);
            }
            else if ((wmt1.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt1.CompareTo(EncodedStrings.GetString(1593)) <= 0))
            {
                // The inclusive range here matches the sixth test in Region; if this test fails
                // too, the result stays empty.
                result = Europe(upperVIN);
            }

            // Empty if the first character matched no region, or if the helper's tests on the
            // second character all failed.
            return result;
        }

        /// <summary>
        /// Determines Europe-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to Europe.</returns>
        private static string Europe(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // Safe without a length check, because CountryOfOrigin only calls this helper with
            // 17-character input.
            string wmt2 = vin.Substring(1, 1);
            // Every inner chain below lacks a final else, so a second character outside all of its
            // ranges leaves this empty.
            string result = string.Empty;
            #endregion

            // The first character picks a group by exact match, and inside each group ordered
            // inclusive ranges on the second character pick the country string.
            if (wmt1 == EncodedStrings.GetString(1227))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1581)) <= 0))
                {
                    // Inclusive range; it ends just before the lower bound of the next test, so
                    // the two ranges meet without overlapping.
                    result = EncodedStrings.GetString(9019);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1584)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1230)) <= 0))
                {
                    // The string assigned here is also assigned, with no test on the second
                    // character, in the GetString(2452) branch further down.
                    result = EncodedStrings.GetString(9048);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(3818)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0))
                {
                    result = EncodedStrings.GetString(9063);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(804)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(807)) <= 0))
                {
                    // The last range in this group; second characters between these ranges yield
                    // an empty result.
                    result = EncodedStrings.GetString(9076);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1230))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1224)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(1230) group.
                    result = EncodedStrings.GetString(9089);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1572)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1587)) <= 0))
                {
                    result = EncodedStrings.GetString(9112);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1590)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(3247)) <= 0))
                {
                    result = EncodedStrings.GetString(9141);
                }
                else if ((wmt2 == EncodedStrings.GetString(804)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(2452)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0)))
                {
                    // One exact character or an inclusive range; either one selects the same
                    // string.
                    result = EncodedStrings.GetString(9156);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(3818))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1224)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1581)) <= 0))
                {
                    // This group's first range starts at GetString(1224), not at GetString(1218)
                    // as most groups do, so second characters below it leave the result empty.
                    result = EncodedStrings.GetString(9173);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1584)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1230)) <= 0))
                {
                    result = EncodedStrings.GetString(9188);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(3818)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0))
                {
                    result = EncodedStrings.GetString(9203);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(211)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(217)) <= 0))
                {
                    // The last range in this group uses bounds drawn from the same strings as the
                    // first-character tests in Region.
                    result = EncodedStrings.GetString(9218);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(3247))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(3247) group.
                    result = EncodedStrings.GetString(9235);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9250);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    result = EncodedStrings.GetString(9263);
                }
                else if ((wmt2 == EncodedStrings.GetString(7419)) || (wmt2 == EncodedStrings.GetString(2023)) ||
                    (wmt2 == EncodedStrings.GetString(1593)) || (wmt2 == EncodedStrings.GetString(9274)) ||
                    (wmt2 == EncodedStrings.GetString(205)))
                {
                    // Five exact second characters share one result, so equality tests are used
                    // here instead of a range.
                    result = EncodedStrings.GetString(9277);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(208)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(211)) <= 0))
                {
                    // Inclusive range ending at GetString(211).
                    result = EncodedStrings.GetString(9298);
                }
                else if ((wmt2 == EncodedStrings.GetString(202)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(214)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(223)) <= 0)))
                {
                    // One exact character or a range; the equality test comes first, so that
                    // character is accepted even though it lies outside the range.
                    result = EncodedStrings.GetString(9313);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(2452))
            {
                // This first character alone decides the result, and the second character is not
                // read; the string is the same one the GetString(1227) group assigns for its
                // second range.
                result = EncodedStrings.GetString(9048);
            }
            else if (wmt1 == EncodedStrings.GetString(7419))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(7419) group.
                    result = EncodedStrings.GetString(9328);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9345);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9358);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    // The next test assigns the same string, so two separate sets of second
                    // characters map to one result.
                    result = EncodedStrings.GetString(9381);
                }
                else if ((wmt2 == EncodedStrings.GetString(804)) || (wmt2 == EncodedStrings.GetString(205)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(7419)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0)))
                {
                    // Same result as the previous branch, reached through an exact match or a
                    // second range.
                    result = EncodedStrings.GetString(9381);
                }
                else if ((wmt2 == EncodedStrings.GetString(202)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(208)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(223)) <= 0)))
                {
                    // Same combined shape as the last test of the GetString(3247) group, but its
                    // range starts at GetString(208) instead of GetString(214).
                    result = EncodedStrings.GetString(9390);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(2023))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(2023) group.
                    result = EncodedStrings.GetString(9403);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9418);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9433);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    // The next test repeats this string, so two sets of second characters give the
                    // same country.
                    result = EncodedStrings.GetString(9444);
                }
                else if ((wmt2 == EncodedStrings.GetString(804)) || (wmt2 == EncodedStrings.GetString(205)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(7419)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0)))
                {
                    // Same string as the previous branch, reached through an exact match or a
                    // range.
                    result = EncodedStrings.GetString(9444);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(208)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(211)) <= 0))
                {
                    // Inclusive range ending at GetString(211), as in the GetString(3247) group.
                    result = EncodedStrings.GetString(9457);
                }
                else if ((wmt2 == EncodedStrings.GetString(202)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(214)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(223)) <= 0)))
                {
                    // An exact character or a range from GetString(214) to GetString(223).
                    result = EncodedStrings.GetString(9472);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1593))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    // A single wide range on the second character covers most of this group.
                    result = EncodedStrings.GetString(9487);
                }
                else if ((wmt2 == EncodedStrings.GetString(804)) || (wmt2 == EncodedStrings.GetString(205)) ||
                    ((wmt2.CompareTo(EncodedStrings.GetString(7419)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1593)) <= 0)))
                {
                    // An exact character, another exact character, or a range; any of the three
                    // selects this string.
                    result = EncodedStrings.GetString(9498);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(208)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(211)) <= 0))
                {
                    // Last test for this first character; anything else stays empty.
                    result = EncodedStrings.GetString(9515);
                }
            }

            // Empty when the first character matched no group, or when the second character fell
            // outside all ranges of its group.
            return result;
        }

        /// <summary>
        /// Determines Asia-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to Asia.</returns>
        private static string Asia(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // Safe without a length check, because the only caller passes a 17-character VIN.
            string wmt2 = vin.Substring(1, 1);
            // Stays empty when no branch below matches.
            string result = string.Empty;
            #endregion

            // Exact match on the first character; this branch and the next ignore the second
            // character.
            if (wmt1 == EncodedStrings.GetString(1572))
            {
                // The second character is not examined for this first character.
                result = EncodedStrings.GetString(9534);
            }
            else if (wmt1 == EncodedStrings.GetString(1578))
            {
                // As above, only the first character decides this result.
                result = EncodedStrings.GetString(9545);
            }
            else if (wmt1 == EncodedStrings.GetString(1575))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range; the three ranges of this group meet end to end at
                    // GetString(1563)/GetString(1566) and at GetString(1575)/GetString(1578).
                    result = EncodedStrings.GetString(9556);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9575);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9588);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1581))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Same three-range split of the second character as the GetString(1575) group.
                    result = EncodedStrings.GetString(9611);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9622);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9641);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1584))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    // This group starts at GetString(1566), so second characters in the lowest
                    // range give an empty result.
                    result = EncodedStrings.GetString(9658);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9675);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1587))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Same three-range split of the second character again.
                    result = EncodedStrings.GetString(9688);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9711);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9730);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1590))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Last group; the same three ranges pick among three strings.
                    result = EncodedStrings.GetString(9747);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9788);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9801);
                }
            }

            // Empty when no first-character group matched, or when the second character fell
            // outside all of its ranges.
            return result;
        }

        /// <summary>
        /// Determines South American-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to South America.</returns>
        private static string SouthAmerica(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // The VIN was upper-cased by CountryOfOrigin, so these single-character strings
            // compare against upper-case input.
            string wmt2 = vin.Substring(1, 1);
            // Stays empty if no test on the first or the second character matches.
            string result = string.Empty;
            #endregion

            // Only two of the three first characters that Region sends to this region have a group
            // here; the third falls through and leaves the result empty.
            if (wmt1 == EncodedStrings.GetString(220))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(220) group.
                    result = EncodedStrings.GetString(9816);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9835);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9846);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    result = EncodedStrings.GetString(9861);
                }
                else if ((wmt2 == EncodedStrings.GetString(7419)) || (wmt2 == EncodedStrings.GetString(2023)) ||
                    (wmt2 == EncodedStrings.GetString(1593)) || (wmt2 == EncodedStrings.GetString(804)) ||
                    (wmt2 == EncodedStrings.GetString(205)))
                {
                    // Five exact second characters share one result.
                    result = EncodedStrings.GetString(9870);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(223))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // The last branch of this group assigns this same string again.
                    result = EncodedStrings.GetString(9889);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(9902);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(9919);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1227)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    result = EncodedStrings.GetString(9936);
                }
                else if ((wmt2 == EncodedStrings.GetString(7419)) || (wmt2 == EncodedStrings.GetString(2023)) ||
                    (wmt2 == EncodedStrings.GetString(1593)) || (wmt2 == EncodedStrings.GetString(804)) ||
                    (wmt2 == EncodedStrings.GetString(205)))
                {
                    // Five exact second characters share this result.
                    result = EncodedStrings.GetString(9951);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(208)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(223)) <= 0))
                {
                    // Assigns the same string as the group's first range, so two separate sets of
                    // second characters give one country.
                    result = EncodedStrings.GetString(9889);
                }
            }

            // Empty when neither group matched, or when the second character fell outside all
            // tests.
            return result;
        }

        /// <summary>
        /// Determines Australia-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to Australia.</returns>
        private static string Australia(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // Read from the upper-cased VIN passed in by CountryOfOrigin.
            string wmt2 = vin.Substring(1, 1);
            // Stays empty unless one of the two range tests below succeeds.
            string result = string.Empty;
            #endregion

            // One range test per first character, and no else, so any other second character
            // leaves the result empty.
            if (wmt1 == EncodedStrings.GetString(214))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(7419)) < 0))
                {
                    // Here the upper bound is exclusive (< 0), unlike the inclusive upper bounds
                    // used elsewhere, so GetString(7419) itself does not match.
                    result = EncodedStrings.GetString(9990);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(217))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range from GetString(1218) to GetString(1563).
                    result = EncodedStrings.GetString(10009);
                }
            }

            // Empty when the second character fell outside the single range tested for its first
            // character.
            return result;
        }

        /// <summary>
        /// Determines North America-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to North America.</returns>
        private static string NorthAmerica(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // Read from the upper-cased copy made by CountryOfOrigin.
            string wmt2 = vin.Substring(1, 1);
            // Stays empty only when the first character matches none of the three tests below.
            string result = string.Empty;
            #endregion

            // Three exact first characters share one result, and the second character is not read
            // for them.
            if ((wmt1 == EncodedStrings.GetString(804)) || (wmt1 == EncodedStrings.GetString(807)) || (wmt1 == EncodedStrings.GetString(211)))
            {
                result = EncodedStrings.GetString(10032);
            }
            else if (wmt1 == EncodedStrings.GetString(205))
            {
                // One exact first character, again decided without the second character.
                result = EncodedStrings.GetString(3821);
            }
            else if (wmt1 == EncodedStrings.GetString(208))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(2452)) <= 0))
                {
                    // Inclusive range on the second character inside the GetString(208) group.
                    result = EncodedStrings.GetString(10059);
                }
                else if ((wmt2 == EncodedStrings.GetString(220)) || (wmt2 == EncodedStrings.GetString(223)) || (wmt2 == EncodedStrings.GetString(202)))
                {
                    // Three exact second characters give the second result for this group.
                    result = EncodedStrings.GetString(10072);
                }
                else
                {
                    // The final else catches every other second character, so for this first
                    // character the result is never empty.
                    result = EncodedStrings.GetString(10101);
                }
            }

            // One country string, or empty if the first character matched none of the three tests.
            return result;
        }

        /// <summary>
        /// Determines Africa-specific info from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which country informaton will be 
        /// decoded.</param>
        /// <returns>Country of origin informtion, specific to Africa..</returns>
        private static string Africa(string vin)
        {
            #region Pre work
            // Extract the first and the second character, they determine country of origin.
            string wmt1 = vin.Substring(0, 1);
            // Read from the upper-cased copy made by CountryOfOrigin.
            string wmt2 = vin.Substring(1, 1);
            // Stays empty when no branch below matches.
            string result = string.Empty;
            #endregion

            // This group uses two ranges that do not meet; second characters between
            // GetString(1224) and GetString(1572) give an empty result.
            if (wmt1 == EncodedStrings.GetString(1218))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1224)) <= 0))
                {
                    // Inclusive range from GetString(1218) to GetString(1224).
                    result = EncodedStrings.GetString(10122);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1572)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1584)) <= 0))
                {
                    // Inclusive range from GetString(1572) to GetString(1584).
                    result = EncodedStrings.GetString(10147);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1557))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Inclusive range; this group and the next two split the second character into
                    // the same three ranges.
                    result = EncodedStrings.GetString(10170);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(10183);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(10194);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1221))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Same three-range split of the second character as the group above.
                    result = EncodedStrings.GetString(10211);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(10222);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(10243);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1560))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Same three-range split again, with its own three strings.
                    result = EncodedStrings.GetString(10258);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(10269);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1578)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1590)) <= 0))
                {
                    result = EncodedStrings.GetString(10284);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1563))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // This group and the last one have only two ranges, so second characters from
                    // GetString(1578) upward leave the result empty.
                    result = EncodedStrings.GetString(10297);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(10314);
                }
            }
            else if (wmt1 == EncodedStrings.GetString(1566))
            {
                // What about 2nd?
                if ((wmt2.CompareTo(EncodedStrings.GetString(1218)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1563)) <= 0))
                {
                    // Two ranges again, as in the previous group.
                    result = EncodedStrings.GetString(10335);
                }
                else if ((wmt2.CompareTo(EncodedStrings.GetString(1566)) >= 0) && (wmt2.CompareTo(EncodedStrings.GetString(1575)) <= 0))
                {
                    result = EncodedStrings.GetString(10346);
                }
            }

            // Empty when the first character matched no group, or when the second character fell
            // outside all of its ranges.
            return result;
        }

        /// <summary>
        /// Determines the manufacturer from the vin.
        /// </summary>
        /// <param name="vin">Vehicle VIN number, from which the manufacturer will 
        /// be decoded.</param>
        /// <returns>Name of the manufacturer, or an empty string if it is unknown.</returns>
        public static string Manufacturer(string vin)
        {
            #region Pre work
            // Though vin will be checked prior to calling this method, do it here anyway.
            // Make sure there's input to check.
            if (string.IsNullOrEmpty(vin) || vin.Length != VinLength)
            {
                // Returns before the lock is taken, so invalid input never triggers building the
                // table.
                return string.Empty;
            }

            // The fallback table is built on the first Manufacturer call and then reused for every
            // later call; the lock keeps other threads out until it is filled.
            lock (_manufacturerWmiLock)
            {
                // The null test runs inside the lock, so only the first thread to get there builds
                // the table and later threads see it already filled.
                if (_manufacturerWmi == null)
                {
                    // Runs at most once, because _manufacturerWmi is non-null from then on.
                    InitManufacturers();
                }
            }

            // Upper-casing before the lookups matters because the dictionary uses the default
            // case-sensitive string comparer, so only upper-case keys can ever match.
            vin = vin.ToUpper();

            // Stays empty when neither the registry nor either prefix yields a name.
            var result = string.Empty;

            // Extract the first two and the first three characters, they identify the manufacturer.
            var wmi1 = vin.Substring(0, 2);
            // The three-character prefix is tried before the two-character one below, so a more
            // specific entry overrides a shared two-character entry.
            var wmi3 = vin.Substring(0, 3);

            #endregion

            // Check the embedded manufacturer registry first
            var manufacturerWMI = ManufacturerRegistry.GetManufacturerName(vin);

            // A non-empty name from ManufacturerRegistry wins outright, and the local table is
            // consulted only when it returns null or empty.
            if (! string.IsNullOrEmpty(manufacturerWMI))
            {
                result = manufacturerWMI;
            }
            else if (_manufacturerWmi.ContainsKey(wmi3))
            {
                // Exact three-character key match in the fallback table.
                result = _manufacturerWmi[wmi3];
            }
            else if (_manufacturerWmi.ContainsKey(wmi1))
            {
                // The two-character prefix is the last resort; if it is absent too, the result
                // stays empty.
                result = _manufacturerWmi[wmi1];
            }

            // Trim strips leading and trailing white space from whichever source supplied the
            // name.
            return result.Trim();
        }

        /// <summary>
        /// Initialize the VIN manufacturer lookup table.
        /// </summary>
        private static void InitManufacturers()
        {
            #region Manufacturer wmi table
            // Replaces the field with a fresh dictionary; Manufacturer only calls this while
            // holding _manufacturerWmiLock and only when the field is null.
            _manufacturerWmi = new Dictionary<string, string>();
            // Entries are added through the indexer, so a key that appeared twice would keep its
            // last value instead of throwing. Only keys that are two or three characters long can
            // ever be found, because Manufacturer looks up only prefixes of those lengths.
            _manufacturerWmi[EncodedStrings.GetString(10361)] = EncodedStrings.GetString(10368);
            _manufacturerWmi[EncodedStrings.GetString(10393)] = EncodedStrings.GetString(10400);
            _manufacturerWmi[EncodedStrings.GetString(10435)] = EncodedStrings.GetString(10442);
            _manufacturerWmi[EncodedStrings.GetString(10489)] = EncodedStrings.GetString(10496);
            _manufacturerWmi[EncodedStrings.GetString(10517)] = EncodedStrings.GetString(10522);
            _manufacturerWmi[EncodedStrings.GetString(10533)] = EncodedStrings.GetString(10538);
            _manufacturerWmi[EncodedStrings.GetString(10599)] = EncodedStrings.GetString(10604);
            _manufacturerWmi[EncodedStrings.GetString(10615)] = EncodedStrings.GetString(10620);
            _manufacturerWmi[EncodedStrings.GetString(10665)] = EncodedStrings.GetString(10670);
            _manufacturerWmi[EncodedStrings.GetString(5875)] = EncodedStrings.GetString(10681);
            _manufacturerWmi[EncodedStrings.GetString(10694)] = EncodedStrings.GetString(10699);
            _manufacturerWmi[EncodedStrings.GetString(10712)] = EncodedStrings.GetString(10717);
            _manufacturerWmi[EncodedStrings.GetString(10730)] = EncodedStrings.GetString(10735);
            _manufacturerWmi[EncodedStrings.GetString(10802)] = EncodedStrings.GetString(10809);
            // Several keys map to the same value string, as here with GetString(10809); the value
            // is stored once per key.
            _manufacturerWmi[EncodedStrings.GetString(10824)] = EncodedStrings.GetString(10809);
            _manufacturerWmi[EncodedStrings.GetString(10831)] = EncodedStrings.GetString(10838);
            _manufacturerWmi[EncodedStrings.GetString(10845)] = EncodedStrings.GetString(10838);
            _manufacturerWmi[EncodedStrings.GetString(10852)] = EncodedStrings.GetString(10838);
            _manufacturerWmi[EncodedStrings.GetString(10859)] = EncodedStrings.GetString(10866);
            _manufacturerWmi[EncodedStrings.GetString(10897)] = EncodedStrings.GetString(10866);
            _manufacturerWmi[EncodedStrings.GetString(10904)] = EncodedStrings.GetString(10911);
            _manufacturerWmi[EncodedStrings.GetString(10982)] = EncodedStrings.GetString(10989);
            _manufacturerWmi[EncodedStrings.GetString(11034)] = EncodedStrings.GetString(11041);
            _manufacturerWmi[EncodedStrings.GetString(11088)] = EncodedStrings.GetString(11095);
            _manufacturerWmi[EncodedStrings.GetString(11134)] = EncodedStrings.GetString(11141);
            _manufacturerWmi[EncodedStrings.GetString(11172)] = EncodedStrings.GetString(11179);
            _manufacturerWmi[EncodedStrings.GetString(11206)] = EncodedStrings.GetString(11213);
            _manufacturerWmi[EncodedStrings.GetString(11238)] = EncodedStrings.GetString(11245);
            _manufacturerWmi[EncodedStrings.GetString(11264)] = EncodedStrings.GetString(11271);
            _manufacturerWmi[EncodedStrings.GetString(11316)] = EncodedStrings.GetString(11323);
            _manufacturerWmi[EncodedStrings.GetString(11386)] = EncodedStrings.GetString(11393);
            _manufacturerWmi[EncodedStrings.GetString(11440)] = EncodedStrings.GetString(11447);
            _manufacturerWmi[EncodedStrings.GetString(11472)] = EncodedStrings.GetString(11479);
            _manufacturerWmi[EncodedStrings.GetString(11506)] = EncodedStrings.GetString(11513);
            _manufacturerWmi[EncodedStrings.GetString(11544)] = EncodedStrings.GetString(11551);
            _manufacturerWmi[EncodedStrings.GetString(11590)] = EncodedStrings.GetString(11597);
            _manufacturerWmi[EncodedStrings.GetString(11626)] = EncodedStrings.GetString(11633);
            _manufacturerWmi[EncodedStrings.GetString(11662)] = EncodedStrings.GetString(11633);
            _manufacturerWmi[EncodedStrings.GetString(11669)] = EncodedStrings.GetString(11676);
            _manufacturerWmi[EncodedStrings.GetString(11705)] = EncodedStrings.GetString(11712);
            _manufacturerWmi[EncodedStrings.GetString(11743)] = EncodedStrings.GetString(11750);
            _manufacturerWmi[EncodedStrings.GetString(11799)] = EncodedStrings.GetString(11806);
            _manufacturerWmi[EncodedStrings.GetString(11829)] = EncodedStrings.GetString(11836);
            _manufacturerWmi[EncodedStrings.GetString(11857)] = EncodedStrings.GetString(11864);
            _manufacturerWmi[EncodedStrings.GetString(11893)] = EncodedStrings.GetString(11900);
            _manufacturerWmi[EncodedStrings.GetString(11935)] = EncodedStrings.GetString(11942);
            _manufacturerWmi[EncodedStrings.GetString(11963)] = EncodedStrings.GetString(11970);
            _manufacturerWmi[EncodedStrings.GetString(8)] = EncodedStrings.GetString(5383);
            _manufacturerWmi[EncodedStrings.GetString(11983)] = EncodedStrings.GetString(11990);
            _manufacturerWmi[EncodedStrings.GetString(12061)] = EncodedStrings.GetString(12068);
            _manufacturerWmi[EncodedStrings.GetString(12089)] = EncodedStrings.GetString(12096);
            _manufacturerWmi[EncodedStrings.GetString(12135)] = EncodedStrings.GetString(12142);
            _manufacturerWmi[EncodedStrings.GetString(12159)] = EncodedStrings.GetString(12166);
            _manufacturerWmi[EncodedStrings.GetString(12185)] = EncodedStrings.GetString(12192);
            _manufacturerWmi[EncodedStrings.GetString(12203)] = EncodedStrings.GetString(12210);
            _manufacturerWmi[EncodedStrings.GetString(12221)] = EncodedStrings.GetString(12228);
            _manufacturerWmi[EncodedStrings.GetString(12249)] = EncodedStrings.GetString(12256);
            _manufacturerWmi[EncodedStrings.GetString(12281)] = EncodedStrings.GetString(12288);
            _manufacturerWmi[EncodedStrings.GetString(12323)] = EncodedStrings.GetString(12330);
            _manufacturerWmi[EncodedStrings.GetString(12379)] = EncodedStrings.GetString(12386);
            _manufacturerWmi[EncodedStrings.GetString(12401)] = EncodedStrings.GetString(12408);
            _manufacturerWmi[EncodedStrings.GetString(12423)] = EncodedStrings.GetString(12430);
            _manufacturerWmi[EncodedStrings.GetString(12463)] = EncodedStrings.GetString(12470);
            _manufacturerWmi[EncodedStrings.GetString(12485)] = EncodedStrings.GetString(12492);
            _manufacturerWmi[EncodedStrings.GetString(12503)] = EncodedStrings.GetString(12510);
            _manufacturerWmi[EncodedStrings.GetString(12519)] = EncodedStrings.GetString(12526);
            _manufacturerWmi[EncodedStrings.GetString(12547)] = EncodedStrings.GetString(12554);
            _manufacturerWmi[EncodedStrings.GetString(12575)] = EncodedStrings.GetString(12582);
            _manufacturerWmi[EncodedStrings.GetString(12607)] = EncodedStrings.GetString(12614);
            _manufacturerWmi[EncodedStrings.GetString(12673)] = EncodedStrings.GetString(12680);
            _manufacturerWmi[EncodedStrings.GetString(12713)] = EncodedStrings.GetString(12720);
            _manufacturerWmi[EncodedStrings.GetString(12763)] = EncodedStrings.GetString(12770);
            _manufacturerWmi[EncodedStrings.GetString(12785)] = EncodedStrings.GetString(12792);
            _manufacturerWmi[EncodedStrings.GetString(12801)] = EncodedStrings.GetString(12808);
            _manufacturerWmi[EncodedStrings.GetString(12815)] = EncodedStrings.GetString(12822);
            _manufacturerWmi[EncodedStrings.GetString(12833)] = EncodedStrings.GetString(12840);
            _manufacturerWmi[EncodedStrings.GetString(12867)] = EncodedStrings.GetString(12874);
            _manufacturerWmi[EncodedStrings.GetString(12905)] = EncodedStrings.GetString(12912);
            _manufacturerWmi[EncodedStrings.GetString(12927)] = EncodedStrings.GetString(12934);
            _manufacturerWmi[EncodedStrings.GetString(12959)] = EncodedStrings.GetString(12966);
            _manufacturerWmi[EncodedStrings.GetString(12989)] = EncodedStrings.GetString(12996);
            _manufacturerWmi[EncodedStrings.GetString(13005)] = EncodedStrings.GetString(13012);
            _manufacturerWmi[EncodedStrings.GetString(13027)] = EncodedStrings.GetString(13034);
            _manufacturerWmi[EncodedStrings.GetString(13043)] = EncodedStrings.GetString(13050);
            _manufacturerWmi[EncodedStrings.GetString(13071)] = EncodedStrings.GetString(13078);
            _manufacturerWmi[EncodedStrings.GetString(13139)] = EncodedStrings.GetString(13146);
            _manufacturerWmi[EncodedStrings.GetString(13183)] = EncodedStrings.GetString(13190);
            _manufacturerWmi[EncodedStrings.GetString(13203)] = EncodedStrings.GetString(13210);
            _manufacturerWmi[EncodedStrings.GetString(13253)] = EncodedStrings.GetString(13260);
            _manufacturerWmi[EncodedStrings.GetString(13269)] = EncodedStrings.GetString(13276);
            _manufacturerWmi[EncodedStrings.GetString(13295)] = EncodedStrings.GetString(13260);
            _manufacturerWmi[EncodedStrings.GetString(13302)] = EncodedStrings.GetString(13309);
            _manufacturerWmi[EncodedStrings.GetString(13330)] = EncodedStrings.GetString(13337);
            _manufacturerWmi[EncodedStrings.GetString(13358)] = EncodedStrings.GetString(13337);
            _manufacturerWmi[EncodedStrings.GetString(13365)] = EncodedStrings.GetString(13372);
            _manufacturerWmi[EncodedStrings.GetString(13397)] = EncodedStrings.GetString(13404);
            _manufacturerWmi[EncodedStrings.GetString(13427)] = EncodedStrings.GetString(13434);
            _manufacturerWmi[EncodedStrings.GetString(13467)] = EncodedStrings.GetString(13474);
            _manufacturerWmi[EncodedStrings.GetString(13515)] = EncodedStrings.GetString(13522);
            _manufacturerWmi[EncodedStrings.GetString(13543)] = EncodedStrings.GetString(13550);
            _manufacturerWmi[EncodedStrings.GetString(13571)] = EncodedStrings.GetString(13578);
            _manufacturerWmi[EncodedStrings.GetString(13629)] = EncodedStrings.GetString(13636);
            _manufacturerWmi[EncodedStrings.GetString(13661)] = EncodedStrings.GetString(13668);
            _manufacturerWmi[EncodedStrings.GetString(13683)] = EncodedStrings.GetString(13690);
            _manufacturerWmi[EncodedStrings.GetString(13699)] = EncodedStrings.GetString(13706);
            _manufacturerWmi[EncodedStrings.GetString(13725)] = EncodedStrings.GetString(13732);
            // The keys come from EncodedStrings at widely varying indexes, and lookups succeed
            // only if a key equals an upper-cased prefix character for character.
            _manufacturerWmi[EncodedStrings.GetString(29)] = EncodedStrings.GetString(4182);
            _manufacturerWmi[EncodedStrings.GetString(13747)] = EncodedStrings.GetString(13754);
            _manufacturerWmi[EncodedStrings.GetString(13767)] = EncodedStrings.GetString(13774);
            _manufacturerWmi[EncodedStrings.GetString(13779)] = EncodedStrings.GetString(13786);
            _manufacturerWmi[EncodedStrings.GetString(13803)] = EncodedStrings.GetString(13810);
            _manufacturerWmi[EncodedStrings.GetString(13821)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13865)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13872)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13879)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13886)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13893)] = EncodedStrings.GetString(13828);
            _manufacturerWmi[EncodedStrings.GetString(13900)] = EncodedStrings.GetString(13907);
            _manufacturerWmi[EncodedStrings.GetString(13932)] = EncodedStrings.GetString(13907);
            _manufacturerWmi[EncodedStrings.GetString(13939)] = EncodedStrings.GetString(13946);
            _manufacturerWmi[EncodedStrings.GetString(13965)] = EncodedStrings.GetString(13970);
            _manufacturerWmi[EncodedStrings.GetString(14007)] = EncodedStrings.GetString(14014);
            _manufacturerWmi[EncodedStrings.GetString(14053)] = EncodedStrings.GetString(14060);
            _manufacturerWmi[EncodedStrings.GetString(14087)] = EncodedStrings.GetString(14094);
            _manufacturerWmi[EncodedStrings.GetString(14121)] = EncodedStrings.GetString(14128);
            _manufacturerWmi[EncodedStrings.GetString(14151)] = EncodedStrings.GetString(14158);
            _manufacturerWmi[EncodedStrings.GetString(14187)] = EncodedStrings.GetString(14194);
            _manufacturerWmi[EncodedStrings.GetString(14213)] = EncodedStrings.GetString(14220);
            _manufacturerWmi[EncodedStrings.GetString(14245)] = EncodedStrings.GetString(14128);
            _manufacturerWmi[EncodedStrings.GetString(14252)] = EncodedStrings.GetString(14259);
            _manufacturerWmi[EncodedStrings.GetString(14280)] = EncodedStrings.GetString(14285);
            _manufacturerWmi[EncodedStrings.GetString(14304)] = EncodedStrings.GetString(14311);
            _manufacturerWmi[EncodedStrings.GetString(14342)] = EncodedStrings.GetString(14349);
            _manufacturerWmi[EncodedStrings.GetString(14358)] = EncodedStrings.GetString(14363);
            _manufacturerWmi[EncodedStrings.GetString(14386)] = EncodedStrings.GetString(14393);
            _manufacturerWmi[EncodedStrings.GetString(14416)] = EncodedStrings.GetString(14423);
            _manufacturerWmi[EncodedStrings.GetString(14452)] = EncodedStrings.GetString(14423);
            _manufacturerWmi[EncodedStrings.GetString(14459)] = EncodedStrings.GetString(14423);
            _manufacturerWmi[EncodedStrings.GetString(14466)] = EncodedStrings.GetString(14423);
            _manufacturerWmi[EncodedStrings.GetString(5865)] = EncodedStrings.GetString(14473);
            _manufacturerWmi[EncodedStrings.GetString(14494)] = EncodedStrings.GetString(14501);
            _manufacturerWmi[EncodedStrings.GetString(14520)] = EncodedStrings.GetString(14527);
            _manufacturerWmi[EncodedStrings.GetString(14552)] = EncodedStrings.GetString(14559);
            _manufacturerWmi[EncodedStrings.GetString(14612)] = EncodedStrings.GetString(14619);
            _manufacturerWmi[EncodedStrings.GetString(14648)] = EncodedStrings.GetString(14655);
            _manufacturerWmi[EncodedStrings.GetString(14680)] = EncodedStrings.GetString(14687);
            _manufacturerWmi[EncodedStrings.GetString(14714)] = EncodedStrings.GetString(14721);
            _manufacturerWmi[EncodedStrings.GetString(14798)] = EncodedStrings.GetString(14805);
            _manufacturerWmi[EncodedStrings.GetString(14836)] = EncodedStrings.GetString(14843);
            _manufacturerWmi[EncodedStrings.GetString(14852)] = EncodedStrings.GetString(14859);
            _manufacturerWmi[EncodedStrings.GetString(14884)] = EncodedStrings.GetString(14891);
            _manufacturerWmi[EncodedStrings.GetString(14942)] = EncodedStrings.GetString(14891);
            _manufacturerWmi[EncodedStrings.GetString(14949)] = EncodedStrings.GetString(14891);
            _manufacturerWmi[EncodedStrings.GetString(14956)] = EncodedStrings.GetString(14891);
            _manufacturerWmi[EncodedStrings.GetString(14963)] = EncodedStrings.GetString(14891);
            _manufacturerWmi[EncodedStrings.GetString(14970)] = EncodedStrings.GetString(13907);
            _manufacturerWmi[EncodedStrings.GetString(14977)] = EncodedStrings.GetString(13907);
            _manufacturerWmi[EncodedStrings.GetString(14984)] = EncodedStrings.GetString(14991);
            _manufacturerWmi[EncodedStrings.GetString(15008)] = EncodedStrings.GetString(15013);
            _manufacturerWmi[EncodedStrings.GetString(15056)] = EncodedStrings.GetString(15063);
            _manufacturerWmi[EncodedStrings.GetString(15096)] = EncodedStrings.GetString(15103);
            _manufacturerWmi[EncodedStrings.GetString(15132)] = EncodedStrings.GetString(15139);
            _manufacturerWmi[EncodedStrings.GetString(15174)] = EncodedStrings.GetString(15181);
            _manufacturerWmi[EncodedStrings.GetString(15206)] = EncodedStrings.GetString(15213);
            _manufacturerWmi[EncodedStrings.GetString(15238)] = EncodedStrings.GetString(15213);
            _manufacturerWmi[EncodedStrings.GetString(15245)] = EncodedStrings.GetString(15252);
            _manufacturerWmi[EncodedStrings.GetString(15281)] = EncodedStrings.GetString(15286);
            _manufacturerWmi[EncodedStrings.GetString(15301)] = EncodedStrings.GetString(15308);
            _manufacturerWmi[EncodedStrings.GetString(15339)] = EncodedStrings.GetString(15344);
            _manufacturerWmi[EncodedStrings.GetString(15371)] = EncodedStrings.GetString(15378);
            _manufacturerWmi[EncodedStrings.GetString(15403)] = EncodedStrings.GetString(15378);
            _manufacturerWmi[EncodedStrings.GetString(15410)] = EncodedStrings.GetString(15378);
            _manufacturerWmi[EncodedStrings.GetString(15417)] = EncodedStrings.GetString(15424);
            _manufacturerWmi[EncodedStrings.GetString(15449)] = EncodedStrings.GetString(15456);
            _manufacturerWmi[EncodedStrings.GetString(15507)] = EncodedStrings.GetString(15512);
            _manufacturerWmi[EncodedStrings.GetString(15555)] = EncodedStrings.GetString(15560);
            _manufacturerWmi[EncodedStrings.GetString(5880)] = EncodedStrings.GetString(15585);
            _manufacturerWmi[EncodedStrings.GetString(15612)] = EncodedStrings.GetString(15619);
            _manufacturerWmi[EncodedStrings.GetString(15650)] = EncodedStrings.GetString(15657);
            _manufacturerWmi[EncodedStrings.GetString(15692)] = EncodedStrings.GetString(15697);
            _manufacturerWmi[EncodedStrings.GetString(15716)] = EncodedStrings.GetString(15286);
            _manufacturerWmi[EncodedStrings.GetString(15721)] = EncodedStrings.GetString(15726);
            _manufacturerWmi[EncodedStrings.GetString(15773)] = EncodedStrings.GetString(10717);
            _manufacturerWmi[EncodedStrings.GetString(15778)] = EncodedStrings.GetString(15785);
            _manufacturerWmi[EncodedStrings.GetString(15800)] = EncodedStrings.GetString(15807);
            _manufacturerWmi[EncodedStrings.GetString(15836)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15854)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15861)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15868)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15875)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15882)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15889)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15896)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15903)] = EncodedStrings.GetString(15843);
            _manufacturerWmi[EncodedStrings.GetString(15910)] = EncodedStrings.GetString(15915);
            _manufacturerWmi[EncodedStrings.GetString(15950)] = EncodedStrings.GetString(15955);
            _manufacturerWmi[EncodedStrings.GetString(78)] = EncodedStrings.GetString(14473);
            _manufacturerWmi[EncodedStrings.GetString(15970)] = EncodedStrings.GetString(15977);
            _manufacturerWmi[EncodedStrings.GetString(16000)] = EncodedStrings.GetString(16005);
            _manufacturerWmi[EncodedStrings.GetString(16044)] = EncodedStrings.GetString(16051);
            _manufacturerWmi[EncodedStrings.GetString(16078)] = EncodedStrings.GetString(16083);
            _manufacturerWmi[EncodedStrings.GetString(16140)] = EncodedStrings.GetString(16147);
            _manufacturerWmi[EncodedStrings.GetString(16204)] = EncodedStrings.GetString(16209);
            _manufacturerWmi[EncodedStrings.GetString(16252)] = EncodedStrings.GetString(16259);
            _manufacturerWmi[EncodedStrings.GetString(16314)] = EncodedStrings.GetString(16321);
            _manufacturerWmi[EncodedStrings.GetString(16390)] = EncodedStrings.GetString(16397);
            _manufacturerWmi[EncodedStrings.GetString(16436)] = EncodedStrings.GetString(16443);
            _manufacturerWmi[EncodedStrings.GetString(16474)] = EncodedStrings.GetString(16481);
            _manufacturerWmi[EncodedStrings.GetString(16510)] = EncodedStrings.GetString(16517);
            _manufacturerWmi[EncodedStrings.GetString(16574)] = EncodedStrings.GetString(16581);
            _manufacturerWmi[EncodedStrings.GetString(16616)] = EncodedStrings.GetString(16623);
            _manufacturerWmi[EncodedStrings.GetString(16650)] = EncodedStrings.GetString(16657);
            _manufacturerWmi[EncodedStrings.GetString(16692)] = EncodedStrings.GetString(16699);
            _manufacturerWmi[EncodedStrings.GetString(16732)] = EncodedStrings.GetString(16739);
            _manufacturerWmi[EncodedStrings.GetString(16772)] = EncodedStrings.GetString(16779);
            _manufacturerWmi[EncodedStrings.GetString(16820)] = EncodedStrings.GetString(16827);
            _manufacturerWmi[EncodedStrings.GetString(16850)] = EncodedStrings.GetString(16857);
            _manufacturerWmi[EncodedStrings.GetString(16890)] = EncodedStrings.GetString(16897);
            _manufacturerWmi[EncodedStrings.GetString(16926)] = EncodedStrings.GetString(16933);
            _manufacturerWmi[EncodedStrings.GetString(16956)] = EncodedStrings.GetString(16963);
            _manufacturerWmi[EncodedStrings.GetString(17014)] = EncodedStrings.GetString(17021);
            _manufacturerWmi[EncodedStrings.GetString(17046)] = EncodedStrings.GetString(17053);
            _manufacturerWmi[EncodedStrings.GetString(17094)] = EncodedStrings.GetString(17101);
            _manufacturerWmi[EncodedStrings.GetString(17130)] = EncodedStrings.GetString(17137);
            _manufacturerWmi[EncodedStrings.GetString(17166)] = EncodedStrings.GetString(17173);
            _manufacturerWmi[EncodedStrings.GetString(17200)] = EncodedStrings.GetString(17207);
            _manufacturerWmi[EncodedStrings.GetString(17234)] = EncodedStrings.GetString(17241);
            _manufacturerWmi[EncodedStrings.GetString(17276)] = EncodedStrings.GetString(17283);
            _manufacturerWmi[EncodedStrings.GetString(17316)] = EncodedStrings.GetString(17323);
            _manufacturerWmi[EncodedStrings.GetString(17348)] = EncodedStrings.GetString(17323);
            // Later entries draw their keys from low EncodedStrings indexes, but they are added to
            // the same table in the same way.
            _manufacturerWmi[EncodedStrings.GetString(1)] = EncodedStrings.GetString(1957);
            _manufacturerWmi[EncodedStrings.GetString(15)] = EncodedStrings.GetString(17355);
            _manufacturerWmi[EncodedStrings.GetString(43)] = EncodedStrings.GetString(1394);
            _manufacturerWmi[EncodedStrings.GetString(50)] = EncodedStrings.GetString(1443);
            _manufacturerWmi[EncodedStrings.GetString(57)] = EncodedStrings.GetString(1510);
            // The last entry; the finished table is then reused by every later Manufacturer call.
            _manufacturerWmi[EncodedStrings.GetString(17374)] = EncodedStrings.GetString(17381);
            #endregion
        }
        #endregion

        #region Year-related functions and members
        /// <summary>
        /// Returns the model year from the first year cycle (1980 - 2009).
        /// </summary>
        /// <param name="vin">VIN number, for which the year is decoded.</param>
        /// <returns>Decoded year, as extracted from the specified VIN.</returns>
        public static int Year1(string vin)
        {
            // 0 stands for a year that could not be decoded.
            var result = 0;
            // Null, empty or wrong-length input returns 0 before DecodeYear reads position 9.
            if (!string.IsNullOrEmpty(vin) && vin.Length == VinLength)
            {
                // false selects the first cycle, which DecodeYear returns without any date test,
                // so characters in the table always give 1980 to 2009 here.
                result = DecodeYear(vin, false);
            }
            // 0 for rejected input or for a year character without a case in DecodeYear.
            return result;
        }

        /// <summary>
        /// Returns the model year from the second year cycle (2010 - 2039), or 0 if that
        /// year lies beyond the next calendar year.
        /// </summary>
        /// <param name="vin">VIN number, for which the year is decoded.</param>
        /// <returns>Decoded year, as extracted from the specified VIN.</returns>
        public static int Year2(string vin)
        {
            // 0 is also what callers get when the second-cycle year lies too far in the future.
            var result = 0;
            // The same guard as Year1, keeping the Substring(9, 1) in DecodeYear in range.
            if (!string.IsNullOrEmpty(vin) && vin.Length == VinLength)
            {
                // true selects the second cycle, which DecodeYear accepts only up to next calendar
                // year; the answer for a given VIN can therefore change as the clock advances.
                result = DecodeYear(vin, true);
            }
            // A year from 2010 to 2039, or 0.
            return result;
        }

        /// <summary>
        /// Decodes the model year from the year character (position ten) of the VIN.
        /// </summary>
        /// <param name="vin">VIN number, for which the year is decoded.</param>
        /// <param name="year2K">True to decode the year from the second year cycle.</param>
        /// <returns>Decoded year information.</returns>
        private static int DecodeYear(string vin, bool year2K)
        {
            // Returned unchanged when the second cycle is requested and its year lies in the
            // future.
            int decodedYear = 0;

            //  Current values of vin at this point
            string x = vin.Substring(9, 1);

            // Latest model year accepted: next year, because a vehicle can be produced
            // for model "next year" a few months before New-Year; at least 2011.
            var currentYear = DateTime.Today.Year + 1;
            // The latest accepted model year is next calendar year, but never below 2011. Example:
            // in 2024 the limit is 2025, so 'S' (2025) decodes in the second cycle and 'T' (2026)
            // gives 0.
            currentYear = currentYear > 2010 ? currentYear : 2011;

            // Stays 0 when the year character has no case below, so Year1 then returns 0.
            int z1 = 0;
            // Stays 0 for an unknown character; 0 is never above the limit, so Year2 returns that
            // 0 as well.
            int z2 = 0;

            #region Switch decode year
            // The switch is case-sensitive and the VIN is not upper-cased here, so lower-case
            // letters hit no case. The 30 cases give 30 consecutive years, and each second-cycle
            // year is exactly the first-cycle year plus 30.
            switch (x)
            {
                // 'A' starts both cycles, at 1980 and 2010.
                case "A":
                    {
                        z1 = 1980;
                        z2 = 2010;
                        break;
                    }
                case "B":
                    {
                        z1 = 1981;
                        z2 = 2011;
                        break;
                    }
                case "C":
                    {
                        z1 = 1982;
                        z2 = 2012;
                        break;
                    }
                case "D":
                    {
                        z1 = 1983;
                        z2 = 2013;
                        break;
                    }
                case "E":
                    {
                        z1 = 1984;
                        z2 = 2014;
                        break;
                    }
                case "F":
                    {
                        z1 = 1985;
                        z2 = 2015;
                        break;
                    }
                case "G":
                    {
                        z1 = 1986;
                        z2 = 2016;
                        break;
                    }
                case "H":
                    {
                        z1 = 1987;
                        z2 = 2017;
                        break;
                    }
                // There is no case for 'I', so the years continue from 'H' straight to 'J'.
                case "J":
                    {
                        z1 = 1988;
                        z2 = 2018;
                        break;
                    }
                case "K":
                    {
                        z1 = 1989;
                        z2 = 2019;
                        break;
                    }
                case "L":
                    {
                        z1 = 1990;
                        z2 = 2020;
                        break;
                    }
                case "M":
                    {
                        z1 = 1991;
                        z2 = 2021;
                        break;
                    }
                case "N":
                    {
                        z1 = 1992;
                        z2 = 2022;
                        break;
                    }
                // There is no case for 'O', so 'P' follows 'N'.
                case "P":
                    {
                        z1 = 1993;
                        z2 = 2023;
                        break;
                    }
                // There is no case for 'Q', so 'R' follows 'P'.
                case "R":
                    {
                        z1 = 1994;
                        z2 = 2024;
                        break;
                    }
                case "S":
                    {
                        z1 = 1995;
                        z2 = 2025;
                        break;
                    }
                // Per the example above, this pair is where Year2 starts returning 0 while the
                // clock is in 2024.
                case "T":
                    {
                        z1 = 1996;
                        z2 = 2026;
                        break;
                    }
                // There is no case for 'U', so 'V' follows 'T'.
                case "V":
                    {
                        z1 = 1997;
                        z2 = 2027;
                        break;
                    }
                case "W":
                    {
                        z1 = 1998;
                        z2 = 2028;
                        break;
                    }
                case "X":
                    {
                        z1 = 1999;
                        z2 = 2029;
                        break;
                    }
                // 'Y' is the last letter; the cycle continues with digits, and there are no cases
                // for 'Z' or '0'.
                case "Y":
                    {
                        z1 = 2000;
                        z2 = 2030;
                        break;
                    }
                // The digits '1' to '9' complete the 30 cases; '1' gives 2001 or 2031.
                case "1":
                    {
                        z1 = 2001;
                        z2 = 2031;
                        break;
                    }
                case "2":
                    {
                        z1 = 2002;
                        z2 = 2032;
                        break;
                    }
                case "3":
                    {
                        z1 = 2003;
                        z2 = 2033;
                        break;
                    }
                case "4":
                    {
                        z1 = 2004;
                        z2 = 2034;
                        break;
                    }
                case "5":
                    {
                        z1 = 2005;
                        z2 = 2035;
                        break;
                    }
                case "6":
                    {
                        z1 = 2006;
                        z2 = 2036;
                        break;
                    }
                case "7":
                    {
                        z1 = 2007;
                        z2 = 2037;
                        break;
                    }
                case "8":
                    {
                        z1 = 2008;
                        z2 = 2038;
                        break;
                    }
                // The last case; '9' gives 2009 or 2039, closing both thirty-year cycles.
                case "9":
                    {
                        z1 = 2009;
                        z2 = 2039;
                        break;
                    }
            }
            #endregion

            // The flag picks the cycle. Only the second cycle is checked against the clock; the
            // first-cycle year is returned as decoded.
            if (year2K)
            {
                // If the second cycle was requested, use it unless it lies in the future ...
                if (z2 <= currentYear)
                {
                    // Worked case: in 2030 the limit is 2031, so '1' gives 2031 but '2' (2032)
                    // leaves decodedYear at 0.
                    decodedYear = z2;
                }
            }
            else
            {
                // ... otherwise use the first cycle.
                decodedYear = z1;
            }
            // 0 when the character was unknown or the second-cycle year lay beyond the limit, and
            // otherwise a four-digit year.
            return decodedYear;
        }
        #endregion
    }
}

/*
 * Maps VIN prefixes to shared decoder singletons and sends a 17-character VIN to the matching one.
 * The table is built lazily through the Decoders property, keyed by strings from EncodedStrings,
 * with several keys sharing one decoder instance. DecodeVin and GetManufacturerName both try the
 * three-character prefix first and fall back to the two-character prefix. DecodeVin also clears
 * the VIN's plant, engine, serial and specifics fields before the decoder runs.
 */
using System.Collections.Generic;

namespace VinDecoding
{
    internal static class ManufacturerRegistry
    {

        /// <summary>
        /// Null until first read through Decoders, which fills it via InitializeDecoders.
        /// </summary>
        private static Dictionary<string, VinDecoderBase> decoders;
        private static readonly object decodersLock = new object();
        /// <summary>
        /// Built on first use; the lock keeps other threads out until the table is filled.
        /// </summary>
        private static Dictionary<string, VinDecoderBase> Decoders { get { lock (decodersLock) { if (decoders == null) { InitializeDecoders(); } } return decoders; } }

        /// <summary>
        /// Runs only from Decoders while decodersLock is held. A key assigned twice keeps its last
        /// value, and one instance can serve several keys, so that decoder receives VINs from all
        /// of them.
        /// </summary>
        private static void InitializeDecoders()
        {
            decoders = new Dictionary<string, VinDecoderBase>();

            decoders[EncodedStrings.GetString(1)] = (VinDecoderBase)VinNumberDecoder.Instance;
            decoders[EncodedStrings.GetString(8)] = (VinDecoderBase)VinSpecificsDecoder.Instance;
            decoders[EncodedStrings.GetString(15)] = (VinDecoderBase)VinRuleSet.Instance;
            decoders[EncodedStrings.GetString(22)] = (VinDecoderBase)VinRuleSet.Instance;
            decoders[EncodedStrings.GetString(29)] = (VinDecoderBase)VinPatternDecoder.Instance;
            decoders[EncodedStrings.GetString(36)] = (VinDecoderBase)VinEnricher.Instance;
            decoders[EncodedStrings.GetString(43)] = (VinDecoderBase)VinValidator.Instance;
            decoders[EncodedStrings.GetString(50)] = (VinDecoderBase)VinValidator.Instance;
            decoders[EncodedStrings.GetString(57)] = (VinDecoderBase)VinValidator.Instance;
            decoders[EncodedStrings.GetString(64)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(71)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(78)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(85)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(92)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(99)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(106)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(113)] = (VinDecoderBase)VinDecodeService.Instance;
            decoders[EncodedStrings.GetString(120)] = (VinDecoderBase)VinDecodeService.Instance;
        }

        /// <summary>
        /// Returns true only when a decoder was found and run. Once the VIN passes the length check
        /// its detail fields are reset even if no decoder matches. For "1HGCM82633A004352" the
        /// lookup tries "1HG", then "1H".
        /// </summary>
        internal static bool DecodeVin(VINDecoder.VINumber vin)
        {
            if (vin == null || string.IsNullOrEmpty(vin.VIN) || vin.VIN.Length != 17) return false; //We need a valid VIN
            string akey = vin.VIN.Substring(0, 2);
            string bkey = vin.VIN.Substring(0, 3); //Three letter WMI
            VinDecoderBase args = null;
            // The three-character key wins; the two-character key is consulted only on a miss, and
            // args stays null if both miss.
            if (Decoders.TryGetValue(bkey, out args) == false)
            {
                Decoders.TryGetValue(akey, out args);
            }
            ResetVinDetails(vin); //Clear all information
            if (args != null) //We have something to go on
            {
                vin.ManufacturerSpecifics = new Dictionary<string, string>();
                args.Decode(vin);
                return true;
            }
            return false; //Lookup fail. 
        }

        internal static void ResetVinDetails(VINDecoder.VINumber vin)
        {
            vin.Plant = string.Empty;
            vin.EngineType = string.Empty;
            vin.SerialNumber = string.Empty;
            vin.ManufacturerSpecifics = new Dictionary<string, string>();
        }
        /// <summary>
        /// Uses the same prefix order as DecodeVin but changes no VIN object. It returns an empty
        /// string for a wrong length or an unknown prefix, otherwise the matched decoder's answer.
        /// </summary>
        internal static string GetManufacturerName(string vin)
        {
            if (string.IsNullOrEmpty(vin) || vin.Length != 17) return string.Empty; //Invalid VIN
            string akey = vin.Substring(0, 2);
            string bkey = vin.Substring(0, 3); //Three letter WMI
            VinDecoderBase args = null;
            if (Decoders.ContainsKey(bkey)) args = Decoders[bkey];
            else if (Decoders.ContainsKey(akey)) args = Decoders[akey];
            if (args != null) return args.GetManufacturerName(vin);
            return string.Empty;
        }
    }
}

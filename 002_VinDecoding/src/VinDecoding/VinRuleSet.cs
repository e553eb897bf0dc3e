/*
 * Decodes a vehicle identification number by reading fixed character positions and mapping them
 * through lookup tables into fields and named entries on the VINumber it is given. Decode runs the
 * steps in a fixed order on one shared VINumber. The model year is adjusted first because the
 * restraint and engine steps read the year fields, and the engine type is stored before
 * DecodeEngineDetails parses it further. The steps read index 3 for the engine code, indexes 4–5
 * for the model code, 6 for color, 7 for drive, 10 for plant and 11–16 for the serial number.
 * GetManufacturerName is a separate check on the first three characters only.
 */
namespace VinDecoding
{
    using VINDecoder;

    /// <summary>
    /// VIN decoder for Mercedes-Benz vehicles.
    /// </summary>
    internal class VinRuleSet : VinDecoderBase
    {
        #region Static fields

        /// <summary>
        /// Lowest year accepted as a first model-year reading; AdjustModelYear and the restraint
        /// rule for model code 60 both compare against it.
        /// </summary>
        private static readonly int MinimumModelYear = 1990;
        /// <summary>
        /// Created once when the type is initialized and returned by Instance; the public
        /// constructor still allows further instances to be created.
        /// </summary>
        private static readonly VinRuleSet instance = new VinRuleSet();

        #endregion

        #region Static properties

        /// <summary>
        /// Gets the singleton instance of the <see cref="VinRuleSet"/> class.
        /// </summary>
        public static VinRuleSet Instance
        {
            get { return instance; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VinRuleSet"/> class.
        /// </summary>
        public VinRuleSet()
        {
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Reads the character at index 7 and, for a listed code, stores a drive description under
        /// the Transmission key. Nothing is written when value stays empty, so an unknown code
        /// leaves any existing entry for that key as it was.
        /// </summary>
        private void DecodeTransmission(VINumber vin)
        {
            string specificName = "Transmission";
            string value = string.Empty;

            string code = vin.VIN.Substring(7, 1);
            switch (code)
            {
                case "A":
                case "C":
                    value = "rear-wheel drive";
                    break;
                case "D":
                    value = "all-wheel drive";
                    break;
                case "E":
                    value = "front-wheel drive";
                    break;
                case "R":
                    value = "rear drive";
                    break;
                case "O":
                    value = "left hand drive";
                    break;
            }

            // Insert VIN results
            if (!string.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[specificName] = value;
            }
        }

        /// <summary>
        /// Maps the character at index 10 to a vehicle category. For R, the model code at indexes
        /// 4–5 decides further: 16, 18 or 19 give the multi-purpose text, while 17 or any other
        /// code gives Passenger car.
        /// </summary>
        private void DecodePlant(VINumber vin)
        {
            string value = string.Empty;

            string code = vin.VIN.Substring(10, 1);
            switch (code)
            {
                case "R":
                    string modelCode = vin.VIN.Substring(4, 2);
                    if (modelCode == "16" || modelCode == "18" ||
                        modelCode == "19")
                    {
                        value = "Passenger multi-purpose vehicle";
                    }
                    else
                    {
                        value = "Passenger car";
                    }
                    break;
                case "X":
                    value = "Passenger car";
                    break;
                case "M":
                    value = "Multi-purpose passenger vehicle";
                    break;
            }

            // Unlike the ManufacturerSpecifics steps, Plant is assigned even when no code matched,
            // so an unknown code sets it to the empty string.
            vin.Plant = value;
        }

        private void DecodeSerialNumber(VINumber vin)
        {
            // Takes the six characters at indexes 11–16, so the VIN must be at least 17 characters
            // long or Substring throws ArgumentOutOfRangeException. Because this step runs last in
            // Decode, the earlier fields are already set when that happens.
            string serialNumber = vin.VIN.Substring(11, 6);
            vin.SerialNumber = serialNumber;
        }

        private void DecodeExteriorColor(VINumber vin)
        {
            string specificName = "Exterior Color";
            string value = string.Empty;

            // Color comes from the single character at index 6; only the five listed codes produce
            // an entry.
            string code = vin.VIN.Substring(6, 1);
            switch (code)
            {
                case "3":
                    value = "black";
                    break;
                case "J":
                    value = "white";
                    break;
                case "L":
                    value = "silver";
                    break;
                case "5":
                    value = "grey";
                    break;
                case "T":
                    value = "red";
                    break;
            }

            // Insert VIN results
            if (!string.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[specificName] = value;
            }
        }

        private void DecodeRestraintSystem(VINumber vin)
        {
            string specificName = "Restraint system";

            string value = string.Empty;

            // Keyed on the two-character model code at indexes 4–5 rather than on a single
            // character.
            string modelCode = vin.VIN.Substring(4, 2);
            switch (modelCode)
            {
                case "16":
                    value = "Passive seat belt";
                    break;
                case "17":
                    value = "1997-, passive seat belt";
                    break;
                case "18":
                    value = "Passive seat belt";
                    break;
                case "19":
                    value = "1997-, passive seat belt";
                    break;
                case "25":
                    value = "Passive and head+thorax air bags";
                    break;
                case "26":
                    value = "Passive seat belt and knee air bag";
                    break;
                case "31":
                    value = "2001+ (US 1997+), dual airbags SQ5 CK";
                    break;
                case "33":
                    value = "Passive seat belt and knee air bag ,ML only";
                    break;
                case "34":
                    value = "Passive seat belt";
                    break;
                case "35":
                    value = "Driver (1998-)/passenger (2002-) seat belt tensioner";
                    break;
                case "40":
                    value = "0305 ML Passive seat belt, front+side+head air bag";
                    break;
                case "41":
                    value = "0305 Passive seat belt";
                    break;
                case "45":
                    value = "1998-, passive seat belt SQ 0xAF";
                    break;
                case "53":
                    value = "Active belt";
                    break;
                case "54":
                    value = "1997-1998, passive seat belt. CR,CV,CT,CE,CF,CG,CH";
                    break;
                case "60":
                    // Stored only when Year1 lies between MinimumModelYear and 1996 inclusive.
                    // Year1 1995 stores the text, while 1997 or 1989 stores nothing and leaves the
                    // key unset. Year1 has already been through AdjustModelYear at this point.
                    if ((vin.Year1 <= 1996 && vin.Year1 >= MinimumModelYear))
                        value = "1991-1996 SL: dual front SRS air bags/passive";
                    break;
                case "61":
                    value = "0305 Active belts SL ZB";
                    break;
                case "65":
                    value = "Active seat belt";
                    break;
                case "75":
                    value = "1996-, front driver airbag, buckle tensioner";
                    break;
                case "83":
                    value = "Passive seat belt and knee air bag,ML 0299 model";
                    break;
                case "94":
                    value = "0402-, front+side air bags, head air bag standard";
                    break;
            }

            // Insert VIN results
            if (!string.IsNullOrEmpty(value))
            {
                vin.ManufacturerSpecifics[specificName] = value;
            }
        }

        /// <summary>
        /// Chooses a description from the character at index 3, sometimes refined by the model code
        /// or a year. It then always assigns EngineType, empty when nothing matched, before handing
        /// off to DecodeEngineDetails, which reads that assignment.
        /// </summary>
        private void DecodeEngineType(VINumber vin)
        {
            string value = string.Empty;

            string code = vin.VIN.Substring(3, 1);
            string modelCode = vin.VIN.Substring(4, 2);
            switch (code)
            {
                case "A":
                    if (modelCode == "31")
                        value = "All Mercedes-Benz 86-97 with the designation C(1),E(1),S(1)";
                    else
                        value = "340, 410, E300 workshop manual WIS 16.10-P-2521W 86-94";
                    break;
                case "B":
                    // Compares Year, not the Year1 that AdjustModelYear rewrites; the two are
                    // separate properties.
                    if (vin.Year >= 1998)
                        value = "C(2),E(2),S(2) 98-in the year before M-Class new model";
                    else
                        value = "W140, R129 and above";
                    break;
                case "C":
                    if (modelCode == "16")
                        value = "ML only, 96-0299 and note it is a different structure to the models that follow";
                    else
                        if (modelCode == "17" || modelCode == "18" || modelCode == "19")
                        value = "ML only, 97-0299 and note it is a different structure to the models that follow";
                    else
                        value = "ML only, 97-0299 and note it is a different structure to the models that follow";
                    break;
                case "D":
                    // Three ranges apply: Year below 1998 gives the whole-family text, 1998 to
                    // 2001 gives the production text, and 2002 or later gives the ML text.
                    if (vin.Year < 2002)
                    {
                        if (vin.Year >= 1998)
                            value = "98-2001 from 98 the production started at the end of the Engine numbers";
                        else
                            value = "whole family, CLK 98-2002 CLKc and A165 from 98-2001 new platform C209";
                    }
                    else
                        value = "ML only, 97-0299 and note it is a different structure to the models that follow";
                    break;
                case "M":
                    value = "97-98 ML only";
                    break;
                case "P":
                    value = "98-30th Nov. year before new model";
                    break;
                case "R":
                    value = "standard 96-98";
                    break;
                case "S":
                    value = "standard 98-16.5.99";
                    break;
                case "J":
                    // Either condition alone sets the text: Year1 1997 matches whatever Year is,
                    // and Year 1985 matches whatever Year1 is.
                    if (vin.Year1 > 1996 || vin.Year < 1990)
                        value = "New model engine number starts once again at 000001";
                    break;
                case "K":
                    value = "standard 98-16.5.99";
                    break;
                case "Z":
                    value = "new model 99-02 C209 CLK and A170";
                    break;
            }

            vin.EngineType = value;
            DecodeEngineDetails(vin);
        }

        private void DecodeEngineDetails(VINumber vin)
        {
            // Needs at least five characters because index 4 is read below; an empty or shorter
            // EngineType adds no entries at all.
            if (string.IsNullOrEmpty(vin.EngineType) || vin.EngineType.Length < 5) return;

            // Displacement
            string displacement = vin.EngineType.Substring(2, 2) + "." + "0";
            vin.ManufacturerSpecifics["Engine Displacement"] = displacement;

            // Induction
            var induction = vin.EngineType.Substring(4, 1);
            switch (induction)
            {
                case "D":
                    vin.ManufacturerSpecifics["Engine Induction"] = "Natural";
                    break;
                case "N":
                    vin.ManufacturerSpecifics["Engine Induction"] = "Unknown";
                    break;
            }

            // Index 5 is read only when a sixth character exists, so a five-character EngineType
            // stops after displacement and induction.
            if (vin.EngineType.Length < 6) return;

            // Cam configuration
            var camConfiguration = vin.EngineType.Substring(5, 1);
            switch (camConfiguration)
            {
                case "E":
                    vin.ManufacturerSpecifics["Engine Cam Configuration"] = "Overhead Valve";
                    break;
                case "S":
                    vin.ManufacturerSpecifics["Engine Cam Configuration"] = "Single Overhead Cam";
                    break;
                case "D":
                    vin.ManufacturerSpecifics["Engine Cam Configuration"] = "Double Overhead Cam";
                    break;
            }
        }

        /// <summary>
        /// Decodes the VIN.
        /// </summary>
        public bool Decode(VINumber vin)
        {
            // Must run first because DecodeEngineType and DecodeRestraintSystem read Year1.
            AdjustModelYear(vin);
            DecodeEngineType(vin);
            DecodeRestraintSystem(vin);
            DecodeExteriorColor(vin);
            DecodeTransmission(vin);
            DecodePlant(vin);
            DecodeSerialNumber(vin);
            // Returns true whenever it finishes; an input too short for any Substring above throws
            // instead of returning false.
            return true;
        }

        /// <summary>
        /// When Year1 is below 1990, the second reading replaces it and Year2 is cleared to 0. For
        /// example, Year1 1986 and Year2 2016 become 2016 and 0. The replacement value is not
        /// itself checked against the minimum.
        /// </summary>
        private void AdjustModelYear(VINumber vin)
        {
            if (vin.Year1 < MinimumModelYear)
            {
                vin.Year1 = vin.Year2;
                vin.Year2 = 0;
            }
        }

        /// <summary>
        /// Determines whether this instance can decode the specified VIN.
        /// </summary>
        public string GetManufacturerName(string vin)
        {
            // Needs at least three characters; a shorter string makes Substring throw
            // ArgumentOutOfRangeException.
            string wmi = vin.Substring(0, 3);
            // Exact, case-sensitive comparison: only this prefix yields NotApplicable, and every
            // other prefix yields Fail.
            if (wmi == "WDB")
            {
                return "NotApplicable";
            }

            return "Fail";
        }
        #endregion
    }
}

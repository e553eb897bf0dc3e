/*
 * Fills in a VINDecoder.VINumber from fixed character positions of its VIN string, using one
 * shared decoder instance. Decode first rewrites the year fields, then runs each position lookup
 * in turn. Each lookup compares one character against strings from EncodedStrings and stores the
 * matching text in ManufacturerSpecifics, Plant or SerialNumber. When a dictionary lookup finds no
 * match it writes nothing, so entries set earlier stay as they were. Any VIN shorter than 17
 * characters makes a Substring call in Decode throw ArgumentOutOfRangeException.
 */
namespace VinDecoding
{
  class VinPatternDecoder : VinDecoderBase
  {
    /// <summary>
    /// Threshold used by AdjustModelYear; a Year1 of exactly 2003 is not below it and is kept.
    /// </summary>
    static readonly int MinimumYear = 2003;
    static readonly VinPatternDecoder instance = new VinPatternDecoder();
    /// <summary>
    /// The decoder holds no per-VIN state, so this one instance serves every call.
    /// </summary>
    public static VinPatternDecoder Instance
    {
      get
      {
        return instance;
      }
    }
    /// <summary>
    /// Mutates the passed object: for example, Year1 1995 and Year2 2025 become Year1 2025 and
    /// Year2 0, while Year1 2010 leaves both fields alone.
    /// </summary>
    void AdjustModelYear(VINDecoder.VINumber vin)
    {
      if (vin.Year1 < MinimumYear)
      {
        vin.Year1 = vin.Year2;
        vin.Year2 = 0;
      }
    }
    /// <summary>
    /// The year step runs before the lookups. The method returns true for every VIN that does not
    /// throw, so callers cannot use the result to detect unmatched codes.
    /// </summary>
    public bool Decode(VINDecoder.VINumber vin)
    {
      AdjustModelYear(vin);
      DecodePlant(vin);
      DecodeEngine(vin);
      DecodeSerialNumber(vin);
      DecodeTrunkLidRelease(vin);
      DecodeWheelSystem(vin);
      DecodeBrakeSystem(vin);
      return true;
    }
    void DecodeBrakeSystem(VINDecoder.VINumber vin)
    {
      string key = EncodedStrings.GetString(3546);
      string value = string.Empty;
      // Reads zero-based index 7, the eighth character. Several codes fall into each branch and
      // share one value.
      string code = vin.VIN.Substring(7, 1);
      if (code == EncodedStrings.GetString(1581) || code == EncodedStrings.GetString(3247) || code == EncodedStrings.GetString(1569))
      {
        value = EncodedStrings.GetString(3563);
      }
      else if (code == EncodedStrings.GetString(1584))
      {
        value = EncodedStrings.GetString(3578);
      }
      else if (code == EncodedStrings.GetString(1227) || code == EncodedStrings.GetString(1593) || code == EncodedStrings.GetString(1224))
      {
        value = EncodedStrings.GetString(3613);
      }
      else if (code == EncodedStrings.GetString(1230))
      {
        value = EncodedStrings.GetString(3626);
      }
      if (!string.IsNullOrEmpty(value))
      {
        // The indexer overwrites any existing entry under this key rather than throwing on a
        // duplicate.
        vin.ManufacturerSpecifics[key] = value;
      }
    }
    void DecodeWheelSystem(VINDecoder.VINumber vin)
    {
      string key = EncodedStrings.GetString(3659);
      string value = string.Empty;
      // Index 6 is the same character DecodeTrunkLidRelease reads, so one character can set both
      // keys.
      string code = vin.VIN.Substring(6, 1);
      if (code == EncodedStrings.GetString(804))
      {
        value = EncodedStrings.GetString(3672);
      }
      else if (code == EncodedStrings.GetString(205))
      {
        value = EncodedStrings.GetString(3689);
      }
      else if (code == EncodedStrings.GetString(208))
      {
        value = EncodedStrings.GetString(3706);
      }
      else if (code == EncodedStrings.GetString(807))
      {
        value = EncodedStrings.GetString(3723);
      }
      else if (code == EncodedStrings.GetString(1557))
      {
        value = EncodedStrings.GetString(3754);
      }
      else if (code == EncodedStrings.GetString(214))
      {
        value = EncodedStrings.GetString(3779);
      }
      else if (code == EncodedStrings.GetString(217))
      {
        value = EncodedStrings.GetString(3792);
      }
      if (!string.IsNullOrEmpty(value))
      {
        vin.ManufacturerSpecifics[key] = value;
      }
    }
    void DecodeTrunkLidRelease(VINDecoder.VINumber vin)
    {
      string key = EncodedStrings.GetString(3805);
      string value = string.Empty;
      string code = vin.VIN.Substring(6, 1);
      if (code == EncodedStrings.GetString(1221))
      {
        value = EncodedStrings.GetString(3821);
      }
      else if (code == EncodedStrings.GetString(1563))
      {
        value = EncodedStrings.GetString(3834);
      }
      else if (code == EncodedStrings.GetString(3818) || code == EncodedStrings.GetString(1218))
      {
        value = EncodedStrings.GetString(3847);
      }
      else if (code == EncodedStrings.GetString(202))
      {
        value = EncodedStrings.GetString(3854);
      }
      if (!string.IsNullOrEmpty(value))
      {
        vin.ManufacturerSpecifics[key] = value;
      }
    }
    void DecodeSerialNumber(VINDecoder.VINumber vin)
    {
      // Takes the six characters at indexes 11 through 16, which is the tail of a 17-character
      // VIN.
      string serial = vin.VIN.Substring(11, 6);
      vin.SerialNumber = serial;
    }
    void DecodeEngine(VINDecoder.VINumber vin)
    {
      string engineKey = EncodedStrings.GetString(935);
      string engine = string.Empty;
      // Index 3 selects between only two engine codes, and each code picks its own detail table
      // keyed on index 5.
      string code = vin.VIN.Substring(3, 1);
      string detailsKey = EncodedStrings.GetString(795);
      var details = string.Empty;
      if (code == EncodedStrings.GetString(1557))
      {
        engine = EncodedStrings.GetString(3865);
        details = DecodeEngineVariantA(vin);
      }
      else if (code == EncodedStrings.GetString(1569))
      {
        engine = EncodedStrings.GetString(3886);
        details = DecodeEngineVariantB(vin);
      }
      // The engine and details entries are written independently, so a matched engine with an
      // unmatched index 5 stores only the engine.
      if (!string.IsNullOrEmpty(engine))
      {
        vin.ManufacturerSpecifics[engineKey] = engine;
      }
      if (!string.IsNullOrEmpty(details))
      {
        vin.ManufacturerSpecifics[detailsKey] = details;
      }
    }
    /// <summary>
    /// Shares the result for the first code with DecodeEngineVariantA, but the other codes map to
    /// different strings, and the two tables accept partly different codes.
    /// </summary>
    string DecodeEngineVariantB(VINDecoder.VINumber vin)
    {
      string result = string.Empty;
      string code = vin.VIN.Substring(5, 1);
      if (code == EncodedStrings.GetString(804))
      {
        result = EncodedStrings.GetString(3903);
      }
      else if (code == EncodedStrings.GetString(205))
      {
        result = EncodedStrings.GetString(3914);
      }
      else if (code == EncodedStrings.GetString(807))
      {
        result = EncodedStrings.GetString(3927);
      }
      else if (code == EncodedStrings.GetString(211))
      {
        result = EncodedStrings.GetString(3952);
      }
      else if (code == EncodedStrings.GetString(214))
      {
        result = EncodedStrings.GetString(3975);
      }
      return result;
    }
    string DecodeEngineVariantA(VINDecoder.VINumber vin)
    {
      string result = string.Empty;
      string code = vin.VIN.Substring(5, 1);
      if (code == EncodedStrings.GetString(804))
      {
        result = EncodedStrings.GetString(3903);
      }
      else if (code == EncodedStrings.GetString(205))
      {
        result = EncodedStrings.GetString(4000);
      }
      else if (code == EncodedStrings.GetString(208))
      {
        result = EncodedStrings.GetString(4017);
      }
      else if (code == EncodedStrings.GetString(807))
      {
        result = EncodedStrings.GetString(4040);
      }
      else if (code == EncodedStrings.GetString(217))
      {
        result = EncodedStrings.GetString(4069);
      }
      else if (code == EncodedStrings.GetString(220))
      {
        result = EncodedStrings.GetString(4086);
      }
      return result;
    }
    void DecodePlant(VINDecoder.VINumber vin)
    {
      string plant = string.Empty;
      string code = vin.VIN.Substring(10, 1);
      if (code == EncodedStrings.GetString(1578))
      {
        plant = EncodedStrings.GetString(4107);
      }
      // Plant is assigned even when it is empty, so an unmatched code clears any earlier value,
      // unlike the ManufacturerSpecifics lookups.
      vin.Plant = plant;
    }
    public string GetManufacturerName(string vin)
    {
      // Returns the same string whatever vin is passed.
      return EncodedStrings.GetString(4182);
    }
  }
}

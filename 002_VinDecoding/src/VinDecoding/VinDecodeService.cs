/*
 * Decodes the manufacturer-specific parts of a vehicle identification number by matching single
 * characters, or pairs of characters, at fixed positions against entries from EncodedStrings, and
 * writes each match onto a VINumber record. Decode runs six steps in a fixed order. Using
 * zero-based positions, they cover division and line from positions 3 to 6 (plus the model year
 * for some pairs), the raw body code at 5, restraints at 6, engine at 7, plant at 10, and the
 * serial number from 11 onward. Text results are stored through the record's ManufacturerSpecifics
 * indexer, while the plant and serial number go to properties. GetManufacturerName is separate: it
 * maps the first three characters, or failing that the first two, to a name and never touches a
 * record.
 */
namespace VinDecoding
{
  using System;
  using System.Text;

  using VINDecoder;

  /// <summary>
  /// This class declares only readonly fields, so its decoding methods carry nothing from one call
  /// to the next, and one instance can decode any number of records.
  /// </summary>
  internal class VinDecodeService : VinDecoderBase
  {
    /// <summary>
    /// Shared instance built once with the type. The constructor is also public, so callers can
    /// create their own instances, and those behave the same way.
    /// </summary>
    private static readonly VinDecodeService instance = new VinDecodeService();
    private readonly int maxModelYear = System.DateTime.Now.Year + 1;

    public VinDecodeService()
    {
    }

    public static VinDecodeService Instance { get { return instance; } }

    /// <summary>
    /// Both bounds are inclusive. For example, year 2000 passes (1996, 2000) and year 2001 does
    /// not. If min is greater than max, no value passes.
    /// </summary>
    private static bool IsInRange(int value, int min, int max)
    {
      if (value >= min && value <= max) return true; else return false;
    }

    /// <summary>
    /// Runs the steps in a fixed order and always returns true; a failure surfaces as an exception
    /// instead. The steps need VIN lengths of 7, 6, 7, 8, 11 and 11 characters. A 9-character VIN
    /// therefore gets its division, body and engine entries written before DecodePlant throws, and
    /// those entries stay on the record.
    /// </summary>
    public bool Decode(VINDecoder.VINumber vin)
    {
      // This step reads vin.Year, and nothing in this class sets it, so the year must already be
      // on the record or the year-dependent branches will match the wrong range or none.
      DecodeDivisionAndLine(vin);
      DecodeBodyCode(vin);
      DecodeRestraints(vin);
      DecodeEngine(vin);
      DecodePlant(vin);
      DecodeSerialNumber(vin);
      return true;
    }

    /// <summary>
    /// Returns an empty string when no key matches. Substring throws if vinText is shorter than
    /// three characters, so callers need at least that many.
    /// </summary>
    public string GetManufacturerName(string vinText)
    {
      string _resultCountry = string.Empty;
      // The three-character keys are tried first, so a full three-character match takes precedence
      // over any two-character match.
      string key = vinText.Substring(0, 3);
      if (key == EncodedStrings.GetString(64))
        _resultCountry = EncodedStrings.GetString(5404);
      else if (key == EncodedStrings.GetString(71))
        _resultCountry = EncodedStrings.GetString(5441);
      else if (key == EncodedStrings.GetString(78))
        _resultCountry = EncodedStrings.GetString(5474);
      else if (key == EncodedStrings.GetString(85))
        _resultCountry = EncodedStrings.GetString(5507);
      else if (key == EncodedStrings.GetString(92))
        _resultCountry = EncodedStrings.GetString(5584);
      else if (key == EncodedStrings.GetString(99))
        _resultCountry = EncodedStrings.GetString(5657);
      else if (key == EncodedStrings.GetString(106))
        _resultCountry = EncodedStrings.GetString(5698);
      else if (key == EncodedStrings.GetString(113))
        _resultCountry = EncodedStrings.GetString(5747);
      else if (key == EncodedStrings.GetString(120))
        _resultCountry = EncodedStrings.GetString(5796);

      // The two-character fallback runs only when none of the nine three-character keys matched.
      if (_resultCountry.Equals(string.Empty))
      {
        key = vinText.Substring(0, 2);
        // Two separate two-character keys map to the same result here.
        if (key == EncodedStrings.GetString(5865) || key == EncodedStrings.GetString(5870))
          _resultCountry = EncodedStrings.GetString(5885);
        else if (key == EncodedStrings.GetString(5875))
          _resultCountry = EncodedStrings.GetString(5906);
        else if (key == EncodedStrings.GetString(5880))
          _resultCountry = EncodedStrings.GetString(5925);
      }

      return _resultCountry;
    }

    /// <summary>
    /// Splits a line code into a series prefix, a two-character body code and the remaining
    /// body-style characters, then joins their descriptions with the same separator entry. Codes of
    /// fewer than two characters give an empty result. Because of the Substring on the body code, a
    /// code must be at least x + 2 characters long, or it throws.
    /// </summary>
    private string DescribeLine(string lineCode)
    {
      if (lineCode.Length < 2)
        return string.Empty;
      int x = 0;
      string modelPrifix = string.Empty;
      string result = string.Empty;
      string carLine = string.Empty;
      string bodyStyleCode = string.Empty;
      // A digit in the second position means the prefix is one character. Otherwise it is two
      // characters. For a five-character code with a letter second, the prefix is characters 0–1,
      // the body code is characters 2–3, and character 4 goes on to DescribeBodyStyle.
      // char.IsNumber also accepts non-ASCII numeric characters.
      if (char.IsNumber(lineCode[1]))
      {
        modelPrifix = lineCode[0].ToString();
        x = 1;
      }
      else
      {
        modelPrifix = lineCode.Substring(0, 2);
        x = 2;
      }

      result = GetSeries(modelPrifix);
      // The body code is not looked up. Its two raw characters get one table entry inserted
      // between them and another appended after them, so the text is built rather than translated.
      bodyStyleCode = lineCode.Substring(x, 2).Insert(1, EncodedStrings.GetString(5986)) + EncodedStrings.GetString(1578);
      x += 2;
      // Everything after the body code is passed on. When nothing is left, the empty string yields
      // an empty description.
      carLine = DescribeBodyStyle(lineCode.Substring(x));

      return result + EncodedStrings.GetString(5989) + bodyStyleCode + EncodedStrings.GetString(5989) + carLine;
    }

    /// <summary>
    /// Ten prefix codes fall into three groups, with four, four and two codes respectively. Any
    /// other prefix returns an empty string, which still leaves the separator in DescribeLine's
    /// output.
    /// </summary>
    private string GetSeries(string code)
    {
      string result = string.Empty;
      if (code == EncodedStrings.GetString(5994) || code == EncodedStrings.GetString(5999) ||
          code == EncodedStrings.GetString(6004) || code == EncodedStrings.GetString(6009))
        result = EncodedStrings.GetString(6044);
      else if (code == EncodedStrings.GetString(6014) || code == EncodedStrings.GetString(6019) ||
               code == EncodedStrings.GetString(6024) || code == EncodedStrings.GetString(6029))
        result = EncodedStrings.GetString(6065);
      else if (code == EncodedStrings.GetString(6034) || code == EncodedStrings.GetString(6039))
        result = EncodedStrings.GetString(6072);

      return result;
    }

    /// <summary>
    /// Maps one body-style code to its text, over thirteen known codes. An empty result tells
    /// DescribeBodyStyle that the code is unknown.
    /// </summary>
    private string GetBodyStyleSegment(string code)
    {
      string result = string.Empty;
      if (code == EncodedStrings.GetString(1560))
        result = EncodedStrings.GetString(3238);
      else if (code == EncodedStrings.GetString(6079))
        result = EncodedStrings.GetString(3457);
      else if (code == EncodedStrings.GetString(1563))
        result = EncodedStrings.GetString(6102);
      else if (code == EncodedStrings.GetString(6084))
        result = EncodedStrings.GetString(6153);
      else if (code == EncodedStrings.GetString(1584))
        result = EncodedStrings.GetString(6216);
      else if (code == EncodedStrings.GetString(6089))
        result = EncodedStrings.GetString(3400);
      else if (code == EncodedStrings.GetString(1587))
        result = EncodedStrings.GetString(6255);
      else if (code == EncodedStrings.GetString(1590))
        result = EncodedStrings.GetString(6278);
      else if (code == EncodedStrings.GetString(1227))
        result = EncodedStrings.GetString(6303);
      else if (code == EncodedStrings.GetString(1230))
        result = EncodedStrings.GetString(6326);
      else if (code == EncodedStrings.GetString(6092))
        result = EncodedStrings.GetString(6351);
      else if (code == EncodedStrings.GetString(6097))
        result = EncodedStrings.GetString(6408);
      else if (code == EncodedStrings.GetString(3247))
        result = EncodedStrings.GetString(6443);

      return result;
    }

    /// <summary>
    /// Walks the codes greedily from left to right, and each matched segment is followed by the
    /// separator entry, including the last one. Characters that match neither as part of a pair nor
    /// alone are dropped without any error. Example: for three characters whose first two form a
    /// known pair and whose third is known alone, the pair is appended at z = 0, z jumps to 2, and
    /// the single character is appended there.
    /// </summary>
    private string DescribeBodyStyle(string codes)
    {
      StringBuilder bodyStyleDescription = new StringBuilder();
      string segment = string.Empty;
      for (int z = 0; z < codes.Length; z += 1)
      {
        // At each position a two-character pair is tried before the single character, so a known
        // pair always wins over its first character alone.
        if (z + 1 < codes.Length)
        {
          var _sg = codes[z].ToString() + codes[z + 1].ToString();
          segment = GetBodyStyleSegment(_sg);
          if (segment != string.Empty)
          {
            bodyStyleDescription.Append(segment);
            bodyStyleDescription.Append(EncodedStrings.GetString(6506));
            // Together with the loop increment, this skips both characters of the matched pair.
            z += 1;
            continue;
          }
        }
        // Reached when no pair exists at this position or the pair is unknown. If the single
        // character is also unknown, the loop simply moves to the next position, where that next
        // character may begin a new pair.
        var _sgs = codes[z].ToString();
        segment = GetBodyStyleSegment(_sgs);
        if (segment != string.Empty)
        {
          bodyStyleDescription.Append(segment);
          bodyStyleDescription.Append(EncodedStrings.GetString(6506));
        }
      }

      return bodyStyleDescription.ToString();
    }

    /// <summary>
    /// Chooses a division, a line and sometimes a make from the character pair at positions 4–5.
    /// Within some pairs, the result is refined by the character at position 3, the character at
    /// position 6, or the model year. Any combination not covered leaves the value empty, but the
    /// entry is still written, so the key always exists after this step runs.
    /// </summary>
    private void DecodeDivisionAndLine(VINDecoder.VINumber vin)
    {
      var _c = vin.VIN[3].ToString();
      var _d = vin.VIN[4].ToString();
      var _e = vin.VIN[5].ToString();
      var _f = vin.VIN[6].ToString();
      // This pair is the main key. _c (position 3) and _f (position 6) only refine the result
      // inside a branch. Position 6 is the same character DecodeRestraints reads, so here the
      // restraint code also steers the division.
      var _eFe = _d + _e;
      int year = vin.Year;
      string division = string.Empty;
      string make = string.Empty;
      string line = string.Empty;
      System.Text.StringBuilder sb = new StringBuilder();

      if (_eFe == EncodedStrings.GetString(6509))
      {
        division = EncodedStrings.GetString(6654);
        line = EncodedStrings.GetString(6663);
      }
      else if (_eFe == EncodedStrings.GetString(6514))
      {
        division = EncodedStrings.GetString(6680);
        line = EncodedStrings.GetString(6689);
      }
      else if (_eFe == EncodedStrings.GetString(6519))
      {
        division = EncodedStrings.GetString(6704);
        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(3064);
        else if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(6713);
      }
      else if (_eFe == EncodedStrings.GetString(6524))
      {
        // When _f matches neither group, both division and line stay empty for this pair.
        if (_f == EncodedStrings.GetString(1575) || _f == EncodedStrings.GetString(220))
        {
          division = EncodedStrings.GetString(6726);
          line = EncodedStrings.GetString(6735);
        }
        else if (_f == EncodedStrings.GetString(807) || _f == EncodedStrings.GetString(214))
        {
          division = EncodedStrings.GetString(6748);
          if (_c == EncodedStrings.GetString(1221))
            line = EncodedStrings.GetString(6759);
          else if (_c == EncodedStrings.GetString(1590))
            line = EncodedStrings.GetString(3151);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6529))
      {
        if (_f == EncodedStrings.GetString(807) || _f == EncodedStrings.GetString(214))
        {
          division = EncodedStrings.GetString(6748);
          if (_c == EncodedStrings.GetString(1221))
            line = EncodedStrings.GetString(6776);
          else if (_c == EncodedStrings.GetString(1224))
            line = EncodedStrings.GetString(3114);
        }
        else if (_f == EncodedStrings.GetString(220))
        {
          division = EncodedStrings.GetString(6789);
          line = EncodedStrings.GetString(3064);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6534))
      {
        division = EncodedStrings.GetString(6789);
        make = EncodedStrings.GetString(6802);
        line = EncodedStrings.GetString(3064);
      }
      else if (_eFe == EncodedStrings.GetString(6539))
      {
        division = EncodedStrings.GetString(6809);
        line = EncodedStrings.GetString(3038);
      }
      else if (_eFe == EncodedStrings.GetString(6544))
      {
        division = EncodedStrings.GetString(6809);
        if (_c == EncodedStrings.GetString(1581))
          line = EncodedStrings.GetString(3038);
        else if (_c == EncodedStrings.GetString(1224))
          line = EncodedStrings.GetString(3103);
      }
      else if (_eFe == EncodedStrings.GetString(6549))
      {
        division = EncodedStrings.GetString(6820);
        if (_c == EncodedStrings.GetString(1221))
          line = EncodedStrings.GetString(6831);
        else if (_c == EncodedStrings.GetString(1587))
          line = EncodedStrings.GetString(6844);
        else if (_c == EncodedStrings.GetString(3247))
          line = EncodedStrings.GetString(3114);
      }
      else if (_eFe == EncodedStrings.GetString(6554))
      {
        // Division and line are set independently here, so one can be filled while the other stays
        // empty.
        if (_f == EncodedStrings.GetString(205))
          division = EncodedStrings.GetString(6820);
        else if (_f == EncodedStrings.GetString(804))
          division = EncodedStrings.GetString(6855);

        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(3090);
        else if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(3051);

        // The make comes from positions 3 and 6 read together as one two-character key.
        string _cf = _c + _f;
        if (_cf == EncodedStrings.GetString(6868))
          make = EncodedStrings.GetString(6883);
        else if (_cf == EncodedStrings.GetString(6873))
          make = EncodedStrings.GetString(6892);
        else if (_cf == EncodedStrings.GetString(6878))
          make = EncodedStrings.GetString(6907);
      }
      else if (_eFe == EncodedStrings.GetString(6559))
      {
        division = EncodedStrings.GetString(6855);
        if (_c == EncodedStrings.GetString(1218))
        {
          line = EncodedStrings.GetString(6936);
          make = EncodedStrings.GetString(6949);
        }
        else if (_c == EncodedStrings.GetString(1557))
        {
          line = EncodedStrings.GetString(6956);
          make = EncodedStrings.GetString(6969);
        }
        else if (_c == EncodedStrings.GetString(1221))
        {
          line = EncodedStrings.GetString(6956);
          make = EncodedStrings.GetString(6988);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6564))
      {
        division = EncodedStrings.GetString(6855);
        if (_c == EncodedStrings.GetString(1218))
        {
          line = EncodedStrings.GetString(6956);
          make = EncodedStrings.GetString(7021);
        }
        else if (_c == EncodedStrings.GetString(1557))
        {
          line = EncodedStrings.GetString(3051);
          make = EncodedStrings.GetString(7096);
        }
        else if (_c == EncodedStrings.GetString(1221))
        {
          line = EncodedStrings.GetString(3077);
          make = EncodedStrings.GetString(7111);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6569) || _eFe == EncodedStrings.GetString(6574))
      {
        division = EncodedStrings.GetString(7140);
        line = EncodedStrings.GetString(3064);
      }
      else if (_eFe == EncodedStrings.GetString(2700))
      {
        division = EncodedStrings.GetString(7140);
        if (_c == EncodedStrings.GetString(1560))
          line = EncodedStrings.GetString(3064);
        else if (_c == EncodedStrings.GetString(1221))
        {
          line = EncodedStrings.GetString(7153);
          make = EncodedStrings.GetString(7166);
        }
      }
      else if (_eFe == EncodedStrings.GetString(2705))
      {
        division = EncodedStrings.GetString(7140);
        make = EncodedStrings.GetString(7173);
        line = EncodedStrings.GetString(7153);
      }
      else if (_eFe == EncodedStrings.GetString(6579))
      {
        division = EncodedStrings.GetString(7140);
        line = EncodedStrings.GetString(7180);
      }
      else if (_eFe == EncodedStrings.GetString(6584))
      {
        division = EncodedStrings.GetString(7193);
        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(6956);
        else if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(3064);
        else if (_c == EncodedStrings.GetString(1221))
        {
          line = EncodedStrings.GetString(6956);
          make = EncodedStrings.GetString(7206);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6589))
      {
        division = EncodedStrings.GetString(7193);
        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(6956);
        else if (_c == EncodedStrings.GetString(1557))
        {
          line = EncodedStrings.GetString(3064);
          make = EncodedStrings.GetString(7219);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6594) || _eFe == EncodedStrings.GetString(6599))
      {
        division = EncodedStrings.GetString(7193);
        line = EncodedStrings.GetString(3038);
      }
      else if (_eFe == EncodedStrings.GetString(6604))
      {
        division = EncodedStrings.GetString(7240);
        if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(6735);
        else if (_c == EncodedStrings.GetString(1221))
          line = EncodedStrings.GetString(7251);
      }
      else if (_eFe == EncodedStrings.GetString(6609))
      {
        division = EncodedStrings.GetString(7264);
        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(7285);
        else if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(7298);
      }
      else if (_eFe == EncodedStrings.GetString(2685))
      {
        division = EncodedStrings.GetString(7264);
        if (_c == EncodedStrings.GetString(1218))
        {
          // The years 1996–2000 and 2001–2004 give different lines for the same code. A year
          // outside both ranges leaves the line empty.
          if (IsInRange(year, 1996, 2000))
            line = EncodedStrings.GetString(3164);
          else if (IsInRange(year, 2001, 2004))
            line = EncodedStrings.GetString(3064);
        }
        else if (_c == EncodedStrings.GetString(1560))
          line = EncodedStrings.GetString(3064);
      }
      else if (_eFe == EncodedStrings.GetString(6614))
      {
        division = EncodedStrings.GetString(7264);
        if (_c == EncodedStrings.GetString(1224))
        {
          // Only 1986–1995 is covered. Any other year leaves this pair without a line.
          if (IsInRange(year, 1986, 1989))
            line = EncodedStrings.GetString(7311);
          else if (IsInRange(year, 1990, 1995))
            line = EncodedStrings.GetString(3114);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6619))
      {
        division = EncodedStrings.GetString(7322);
        make = EncodedStrings.GetString(7335);
        line = EncodedStrings.GetString(7285);
      }
      else if (_eFe == EncodedStrings.GetString(6624))
      {
        if (_f == EncodedStrings.GetString(220))
        {
          division = EncodedStrings.GetString(7322);
          make = EncodedStrings.GetString(7342);
        }
        else if (_f == EncodedStrings.GetString(804) || _f == EncodedStrings.GetString(214) || _f == EncodedStrings.GetString(217))
        {
          division = EncodedStrings.GetString(7351);
          make = EncodedStrings.GetString(7368);
        }

        if (_c == EncodedStrings.GetString(1581))
          line = EncodedStrings.GetString(3125);
        else if (_c == EncodedStrings.GetString(1560))
          line = EncodedStrings.GetString(3038);
        else if (_c == EncodedStrings.GetString(1563))
          line = EncodedStrings.GetString(3164);
      }
      else if (_eFe == EncodedStrings.GetString(6629))
      {
        division = EncodedStrings.GetString(7351);
        make = EncodedStrings.GetString(7375);
        if (_c == EncodedStrings.GetString(1218))
          line = EncodedStrings.GetString(7285);
        else if (_c == EncodedStrings.GetString(1557))
          line = EncodedStrings.GetString(6956);
      }
      else if (_eFe == EncodedStrings.GetString(6634))
      {
        if (_f == EncodedStrings.GetString(1584) || _f == EncodedStrings.GetString(220))
        {
          division = EncodedStrings.GetString(7382);
          line = EncodedStrings.GetString(7298);
        }
        else if (_f == EncodedStrings.GetString(1221) || _f == EncodedStrings.GetString(1563) ||
                 _f == EncodedStrings.GetString(214) || _f == EncodedStrings.GetString(217))
        {
          division = EncodedStrings.GetString(7397);
          line = EncodedStrings.GetString(7298);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6639))
      {
        division = EncodedStrings.GetString(7408);
        line = EncodedStrings.GetString(3064);
      }
      else if (_eFe == EncodedStrings.GetString(6644))
      {
        division = EncodedStrings.GetString(7408);
        if (_c == EncodedStrings.GetString(7419))
          line = EncodedStrings.GetString(3164);
        else if (_c == EncodedStrings.GetString(1560))
          line = EncodedStrings.GetString(3114);
        else if (_c == EncodedStrings.GetString(1593))
        {
          // For this code, the two year ranges swap which line applies. A year outside 1993–2002
          // leaves the line empty.
          if (IsInRange(year, 1993, 1998))
            line = EncodedStrings.GetString(3114);
          else if (IsInRange(year, 1999, 2002))
            line = EncodedStrings.GetString(3164);
        }
      }
      else if (_eFe == EncodedStrings.GetString(6649))
      {
        division = EncodedStrings.GetString(7422);
        line = EncodedStrings.GetString(6956);
      }

      string cylinders = string.Empty;
      // The make is wrapped in its two surrounding entries only when one was found, so an empty
      // make adds no wrapper text to the division line.
      if (!string.IsNullOrEmpty(make))
          cylinders = EncodedStrings.GetString(7433) + make + EncodedStrings.GetString(7436);

      // The text starts with a blank line, so the stored value always opens with a newline.
      sb.AppendLine();
      sb.AppendLine(EncodedStrings.GetString(7439) + division + EncodedStrings.GetString(7452) + cylinders);
      // The line description is skipped entirely when no line matched, which also keeps
      // DescribeLine from being called on an empty code.
      if (line != string.Empty)
      {
        // The format entry receives the line code as argument 0 and its decoded description as
        // argument 1.
        sb.AppendFormat(EncodedStrings.GetString(7455), line, DescribeLine(line));
        sb.AppendLine();
      }

      // The indexer replaces any earlier value, so decoding a record again overwrites this entry.
      vin.ManufacturerSpecifics[EncodedStrings.GetString(2630)] = sb.ToString();
    }

    private void DecodeBodyCode(VINDecoder.VINumber vin)
    {
      // Like the other steps, the indexer overwrites an existing entry, so decoding the same
      // record twice does not throw here.
      vin.ManufacturerSpecifics[EncodedStrings.GetString(7490)] = vin.VIN[5].ToString();
    }

    /// <summary>
    /// Maps the character at position 6 to one of seven texts. An unknown character stores an empty
    /// string under the key instead of leaving the key out.
    /// </summary>
    private void DecodeRestraints(VINDecoder.VINumber vin)
    {
      string key = EncodedStrings.GetString(2513);
      string result = string.Empty;
      string code = vin.VIN[6].ToString();
      if (code == EncodedStrings.GetString(804))
        result = EncodedStrings.GetString(7515);
      else if (code == EncodedStrings.GetString(205))
        result = EncodedStrings.GetString(7582);
      else if (code == EncodedStrings.GetString(807))
        result = EncodedStrings.GetString(2532);
      else if (code == EncodedStrings.GetString(211))
        result = EncodedStrings.GetString(2557);
      else if (code == EncodedStrings.GetString(214))
        result = EncodedStrings.GetString(7639);
      else if (code == EncodedStrings.GetString(217))
        result = EncodedStrings.GetString(7728);
      else if (code == EncodedStrings.GetString(220))
        result = EncodedStrings.GetString(7757);

      vin.ManufacturerSpecifics[key] = result;
    }

    /// <summary>
    /// Maps the character at position 7 to one of nine engine texts. Like the other steps, it
    /// writes an empty string for an unknown code. A VIN shorter than 8 characters throws here.
    /// </summary>
    private void DecodeEngine(VINDecoder.VINumber vin)
    {
      var key = EncodedStrings.GetString(1996);
      var result = string.Empty;
      var _switch_p1 = vin.VIN[7].ToString();
      if (_switch_p1 == EncodedStrings.GetString(1218))
        result = EncodedStrings.GetString(7784);
      else if (_switch_p1 == EncodedStrings.GetString(1221))
        result = EncodedStrings.GetString(7944);
      else if (_switch_p1 == EncodedStrings.GetString(1560))
        result = EncodedStrings.GetString(7961);
      else if (_switch_p1 == EncodedStrings.GetString(1563))
        result = EncodedStrings.GetString(8010);
      else if (_switch_p1 == EncodedStrings.GetString(1566))
        result = EncodedStrings.GetString(8107);
      else if (_switch_p1 == EncodedStrings.GetString(1587))
        result = EncodedStrings.GetString(8152);
      else if (_switch_p1 == EncodedStrings.GetString(1227))
        result = EncodedStrings.GetString(8203);
      else if (_switch_p1 == EncodedStrings.GetString(1230))
        result = EncodedStrings.GetString(8298);
      else if (_switch_p1 == EncodedStrings.GetString(2023))
        result = EncodedStrings.GetString(8351);

      vin.ManufacturerSpecifics[key] = result;
    }

    /// <summary>
    /// Reads position 10, which requires a VIN of at least 11 characters. An unknown code sets
    /// Plant to an empty string, replacing any earlier value.
    /// </summary>
    private void DecodePlant(VINDecoder.VINumber vin)
    {
      var _s10 = vin.VIN[10].ToString();
      string whereBuilt = string.Empty;
      if (_s10 == EncodedStrings.GetString(1221))
        whereBuilt = EncodedStrings.GetString(8404);
      else if (_s10 == EncodedStrings.GetString(1230))
        whereBuilt = EncodedStrings.GetString(8449);
      else if (_s10 == EncodedStrings.GetString(1581))
        whereBuilt = EncodedStrings.GetString(8510);
      else if (_s10 == EncodedStrings.GetString(1584))
        whereBuilt = EncodedStrings.GetString(8539);
      else if (_s10 == EncodedStrings.GetString(2452))
        whereBuilt = EncodedStrings.GetString(8588);

      vin.Plant = whereBuilt;
    }

    private void DecodeSerialNumber(VINDecoder.VINumber vin)
    {
      // Takes everything from index 11 to the end. A 17-character VIN gives the 6 characters at
      // indices 11–16. An 11-character VIN gives an empty string, and a shorter one throws.
      vin.SerialNumber = vin.VIN.Substring(11);
    }
  }
}

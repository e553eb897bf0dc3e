/*
 * Holds a vehicle identification number and the details decoded from it. Setting VIN upper-cases
 * it, clears IsDecoded and, when AutoDecode is on, runs Decode at once. Decode checks validity
 * through VINCheck and fills country, make, region and the two candidate years. It then hands the
 * instance to ManufacturerRegistry. ToString reports the results, Equals and GetHashCode compare
 * instances by the stored VIN, and the static DEFAULT_AutoDecode seeds AutoDecode for constructors
 * that take no flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VinDecoding;

namespace VINDecoder
{
    /// <summary>
    /// Plant, EngineType, SerialNumber and ManufacturerSpecifics are never assigned in this class.
    /// Their internal setters limit assignment to code in the same assembly.
    /// </summary>
    public class VINumber
    {

        public VINumber()
        {
            //- Really! you should set the defaults before instantiating. 
            // The settings for VIN Decoder are script/class wide, and should be consistent.

            AutoDecode = DEFAULT_AutoDecode;
        }

        /// <summary>
        /// AutoDecode is read from the static default before VIN is assigned, because the VIN
        /// setter checks it to decide whether to decode immediately.
        /// </summary>
        public VINumber(string vin)
        {
            AutoDecode = DEFAULT_AutoDecode;

            this.VIN = vin;
        }

        /// <summary>
        /// VIN stays null here, so IsDecoded is false and GetHashCode returns 0 until a VIN is set.
        /// </summary>
        public VINumber(bool autoDecode)
        {
            this.AutoDecode = autoDecode;
        }

        public VINumber(string vin, bool autoDecode)
        {
            this.AutoDecode = autoDecode;

            // The flag is set first so that this assignment decodes only when autoDecode is true.
            this.VIN = vin; //- Notice use of Setter; just sayin'.. 
        }

        private string VINValue;
        
        //- if true, decodes whenever the VIN is set.
        private bool INI_AutoDecode = false;
        public bool AutoDecode
        {
            get => INI_AutoDecode;
            set => INI_AutoDecode = value;
        }
        //- INI_AutoDecode; 

        //- True when other attributes are already set..? 
        private bool INI_IsDecoded = false;
        /// <summary>
        /// Read-only outside the class. It is cleared by every change of VIN and set only at the
        /// end of Decode, whether or not the VIN passed the check.
        /// </summary>
        public bool IsDecoded
        {
            get
            {
                return this.INI_IsDecoded;
            }
        }
        //- INI_IsDecoded

        private bool VALID = false;
        public bool Valid
        {
            get => VALID;
            internal set => VALID = value;
        }
        //- VALID.

        private bool DECODEIFINVALID = false;

        /// <summary>
        /// Should I dig for info if I find a check-digit error?
        /// </summary>
        public bool DecodeIfInvalid { get => DECODEIFINVALID; set => DECODEIFINVALID = value; }
        //- DECODEINVALID

        private string COUNTRY;
        public string Country
        {
            get => COUNTRY;
            internal set => COUNTRY = value;
        }
        //- COUNTRY

        private string MANUFACTURER;
        public string Manufacturer
        {
            get => MANUFACTURER;
            internal set => MANUFACTURER = value;
        }
        //- MANUFACTURER

        private string REGION;
        public string Region
        {
            get => REGION;
            internal set => REGION = value;
        }
        //- REGION

        private int YEAR1;
        public int Year1
        {
            get => YEAR1;
            internal set => YEAR1 = value;
            //- YEAR1
        }

        private int YEAR2;
        public int Year2
        {
            get => YEAR2;
            internal set => YEAR2 = value;
        }
        //- YEAR2

        public string VIN
        {
            get
            {
                return VINValue;
            }
            set
            {
                // The incoming value is compared before upper-casing. Assigning "abc" over a
                // stored "ABC" therefore counts as a change, re-stores "ABC" and decodes again,
                // while assigning null over null changes nothing.
                if (this.VINValue != value)
                {
                    // A null assigned over an existing VIN is stored as an empty string, not null.
                    this.VINValue = value?.ToUpper() ?? String.Empty;
                    this.INI_IsDecoded = false;
                    if (this.AutoDecode == true)
                        Decode();
                }
            }
        }
        //- VIN

        //- Prefers later year!
        public int Year
        {
            get
            {
                // Year1 and Year2 are two candidate model years, and the larger is reported. When
                // both are 0, as for an invalid VIN that was not decoded, Year is 0.
                return this.Year2 > this.Year1 ? this.Year2 : this.Year1;
            }
        }

        private string PLANT;
        public string Plant
        {
            get => PLANT;
            internal set => PLANT = value;
        }
        //- PLANT

        private string ENGINETYPE;
        public string EngineType
        {
            get => ENGINETYPE;
            internal set => ENGINETYPE = value;
        }
        //- ENGINETYPE

        private string SERIALNUMBER;
        public string SerialNumber
        {
            get => SERIALNUMBER;
            internal set => SERIALNUMBER = value;
        }
        //- SERIALNUMBER

        private Dictionary<string, string> MANUSPECIFICS;

        public Dictionary<string, string> ManufacturerSpecifics
        {
            get => MANUSPECIFICS;
            internal set => MANUSPECIFICS = value;
        }
        //-MANUSPECIFICS

        public void Decode()
        {
            //- First above all, is the VIN valid?

            this.Valid = VINCheck.IsValid(this.VIN);

            // When the VIN fails the check and DecodeIfInvalid is false, every field here gets an
            // empty string or 0 instead of a VINCheck lookup. This way values from an earlier VIN
            // do not survive in these five fields.
            this.Manufacturer = (!this.Valid && DecodeIfInvalid == false) ? string.Empty : VINCheck.Manufacturer(this.VIN);
            this.Country = (!this.Valid && DecodeIfInvalid == false) ? string.Empty : VINCheck.CountryOfOrigin(this.VIN);

            this.Year1 = (!this.Valid && DecodeIfInvalid == false) ? 0 :VINCheck.Year1(this.VIN);
            this.Year2 = (!this.Valid && DecodeIfInvalid == false) ? 0 : VINCheck.Year2(this.VIN);
            this.Region = (!this.Valid && DecodeIfInvalid == false) ? string.Empty : VINCheck.Region(this.VIN);

            // The same condition picks between the registry's reset and its full decode, both of
            // which receive this instance.
            if (!this.Valid && DecodeIfInvalid == false)
            {
                // No decoding when it's bad.
                ManufacturerRegistry.ResetVinDetails(this);
            }
            else
            {
                ManufacturerRegistry.DecodeVin(this);
            }

            // Marked decoded after either branch, so IsDecoded means a decode ran, not that the
            // VIN is valid.
            this.INI_IsDecoded = true;
        }

        /// <summary>
        /// Same steps as Decode(), but the argument replaces the DecodeIfInvalid property for this
        /// one call without changing the property.
        /// </summary>
        public void Decode(bool decodeIfInvalid)
        {
            //- First above all, is the VIN valid?

            this.Valid = VINCheck.IsValid(this.VIN);

            this.Manufacturer = (!this.Valid && decodeIfInvalid == false) ? string.Empty : VINCheck.Manufacturer(this.VIN);
            
            this.Country = (!this.Valid && decodeIfInvalid == false) ? string.Empty : VINCheck.CountryOfOrigin(this.VIN);

            this.Year1 = (!this.Valid && decodeIfInvalid == false) ? 0 : VINCheck.Year1(this.VIN);
            this.Year2 = (!this.Valid && decodeIfInvalid == false) ? 0 : VINCheck.Year2(this.VIN);
            this.Region = (!this.Valid && decodeIfInvalid == false) ? string.Empty : VINCheck.Region(this.VIN);

            if (!this.Valid && decodeIfInvalid == false)
            {
                // No decoding when it's bad.
                ManufacturerRegistry.ResetVinDetails(this);
            }
            else
            {
                ManufacturerRegistry.DecodeVin(this);
            }

            this.INI_IsDecoded = true;
        }
        //- Decode(overload)

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("VIN: " + this.VIN ?? String.Empty);
            sb.AppendLine();

            sb.Append(this.Valid ? "(VALID)" : "(!!! Invalid !!!)");
            // Details are printed only for a valid VIN. A VIN decoded through DecodeIfInvalid
            // still shows just the VIN line and the invalid marker.
            if (this.Valid)
            {
                if (string.IsNullOrEmpty(this.Region) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Region: ");
                    sb.Append(this.Region);
                }
                if (string.IsNullOrEmpty(this.Country) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Country of origin: ");
                    sb.Append(this.Country);
                }
                if (string.IsNullOrEmpty(this.Manufacturer) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Make: ");
                    sb.Append(this.Manufacturer);
                }
                if (this.Year > 0)
                {
                    sb.AppendLine();
                    // Year differs from Year2 only when Year1 is larger, and then a single year is
                    // shown. Otherwise both are listed, e.g. Year1 1980 and Year2 2010 print ">
                    // Year: 1980 or 2010".
                    if (this.Year != this.Year2)
                    {
                        sb.Append("> Year: ");
                        sb.Append(this.Year.ToString());
                    }
                    else
                    {
                        sb.Append("> Year: ");
                        sb.Append(this.Year1.ToString());
                        sb.Append(" or ");
                        sb.Append(this.Year2.ToString());
                    }
                }

                if (string.IsNullOrEmpty(this.Plant) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Plant: ");
                    sb.Append(this.Plant);
                }
                if (string.IsNullOrEmpty(this.EngineType) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Engine Type: ");
                    sb.Append(this.EngineType);
                }

                foreach (string key in this.ManufacturerSpecifics.Keys)
                {
                    sb.AppendLine();
                    sb.Append(key + ": ");
                    sb.Append(this.ManufacturerSpecifics[key]);
                }

                if (string.IsNullOrEmpty(this.SerialNumber) == false)
                {
                    sb.AppendLine();
                    sb.Append("> Serial#: ");
                    sb.Append(this.SerialNumber);
                }
            }

            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            // Checked before the empty-VIN test, so an instance with an empty VIN still equals
            // itself through the same reference.
            if (Object.ReferenceEquals(this, obj)){
                return true;
            }
            if(obj == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.VIN))
            {
                return false;
            }

            if (!(obj is VINumber))
            {
                return false;
            }

            VINumber vin = obj as VINumber;

            if(vin == null)
            {
                return false;
            }
            
            // Both stored VINs are upper-cased, so instances built from "abc" and "ABC" compare
            // equal. The comparison is string.Equals, which is ordinal and case-sensitive.
            return this.VIN.Equals(vin.VIN);
        }

        public bool Equals(string str)
        {
            if (string.IsNullOrEmpty(this.VIN))
            {
                return false;
            }
            // Here the argument is not upper-cased, so a VINumber holding "ABC" does not equal the
            // string "abc".
            return this.VIN.Equals(str);
        }

        public override int GetHashCode()
        {
            // A VIN that was never set (VINValue starts null) hashes as 0. An empty VIN hashes
            // normally, yet Equals never calls it equal to anything, even itself through another
            // reference.
            return this.VIN?.GetHashCode() ?? 0;
        }

        public static implicit operator string (VINumber vin)
        {
            return vin.VIN;
        }

        public static implicit operator VINumber (string str)
        {
            // Uses the single-string constructor, so converting a string runs Decode whenever
            // DEFAULT_AutoDecode is true at that moment.
            return new VINumber(str);
        }

        /// <summary>
        /// Shared by all instances. Changing it affects only objects created afterwards through
        /// constructors without an autoDecode argument, not existing ones.
        /// </summary>
        private static bool INI_DEFAULT_AutoDecode = true;
        
        /// <summary>
        /// This is default state for new instances, if not set within the class' contructor.
        /// </summary>
        public static bool DEFAULT_AutoDecode
        {
            get
            {
                return INI_DEFAULT_AutoDecode;
            }
            set
            {
                INI_DEFAULT_AutoDecode = value;
            }
        }
    }
}

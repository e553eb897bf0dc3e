namespace VinDecoding
{
    /// <summary>
    /// A maker's decoder, as ManufacturerRegistry holds and calls it.
    /// </summary>
    internal interface VinDecoderBase
    {
        bool Decode(VINDecoder.VINumber vin);

        string GetManufacturerName(string vin);
    }
}

using System;
using System.Collections.Generic;
using VINDecoder;
using Xunit;

namespace App.Tests
{
    public class VinTests
    {
        [Fact]
        public void VinNumberPrintsTheUpperCasedVinAndItsCheck()
        {
            // The check's pattern is one of the hidden strings, so every VIN reads as invalid here.
            Assert.Equal("VIN: 1HGCM82633A004352" + Environment.NewLine + "(!!! Invalid !!!)", new VINumber("1hgcm82633a004352").ToString());
        }

        [Theory]
        [InlineData("1HGCM8263EA004352", 1984, 2014)]
        [InlineData("1HGCM82633A004352", 2003, 0)]
        [InlineData("1HGCM82630A004352", 0, 0)]
        [InlineData("1HGCM8263EA00435", 0, 0)]
        public void ModelYearsFromTheTenthCharacter(string vin, int year1, int year2)
        {
            Assert.Equal(year1, VINCheck.Year1(vin));
            Assert.Equal(year2, VINCheck.Year2(vin));
        }

        [Fact]
        public void VinNumberWithoutItsVinGoesIntoAHashSet()
        {
            VINumber unset = new VINumber(false);
            Assert.Contains(unset, new HashSet<VINumber> { unset });
        }
    }
}

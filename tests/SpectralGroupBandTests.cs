/*
 * Checks that MTBRTSpectralGroupBand derives DetectorType from the start of DetectorID, recomputes
 * it when the ID changes, and falls back to Unknown. It also checks that the copy constructor and
 * ToString keep the band's values.
 */
using Xunit;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Spectral group bands.
    /// </summary>
    public class SpectralGroupBandTests
    {
        /// <summary>
        /// The trailing digit does not affect the result, and both the "Center" and "Meta" prefixes
        /// map to CenterMeta.
        /// </summary>
        [Theory]
        [InlineData("Short1", MTBRTSpectralGroupDetectorType.Short)]
        [InlineData("Center2", MTBRTSpectralGroupDetectorType.CenterMeta)]
        [InlineData("Meta3", MTBRTSpectralGroupDetectorType.CenterMeta)]
        [InlineData("Long1", MTBRTSpectralGroupDetectorType.Long)]
        public void DetectorTypeFollowsTheId(string detectorID, MTBRTSpectralGroupDetectorType expected)
        {
            Assert.Equal(expected, new MTBRTSpectralGroupBand(detectorID, 500, 550, false).DetectorType);
        }

        [Fact]
        public void IdMatchingNoTypeGivesUnknown()
        {
            MTBRTSpectralGroupBand band = new MTBRTSpectralGroupBand();
            band.DetectorID = "Long1";
            // Reassigning an ID that matches no prefix resets the type to Unknown instead of
            // keeping Long from the earlier assignment.
            band.DetectorID = "Other";
            Assert.Equal(MTBRTSpectralGroupDetectorType.Unknown, band.DetectorType);
        }

        [Fact]
        public void CopyTakesTheValuesAndDerivesTheType()
        {
            MTBRTSpectralGroupBand copy = new MTBRTSpectralGroupBand(new MTBRTSpectralGroupBand("Meta1", 488.26, 600, true));

            Assert.Equal("Meta1", copy.DetectorID);
            Assert.Equal(MTBRTSpectralGroupDetectorType.CenterMeta, copy.DetectorType);
            // ToString rounds 488.26 to one decimal as 488.3, prints 600 with no decimals, and
            // appends "fix" only when the last constructor argument is true, as the next assertion
            // shows.
            Assert.Equal("Meta1 S:488.3 L:600 fix", copy.ToString());
            Assert.Equal("Long1 S:500 L:550", new MTBRTSpectralGroupBand("Long1", 500, 550, false).ToString());

            // Copying a default band keeps the null ID, and the type is still derived as Unknown.
            MTBRTSpectralGroupBand copyOfDefault = new MTBRTSpectralGroupBand(new MTBRTSpectralGroupBand());
            Assert.Null(copyOfDefault.DetectorID);
            Assert.Equal(MTBRTSpectralGroupDetectorType.Unknown, copyOfDefault.DetectorType);
        }
    }
}

/*
 * Exercises MTBRTLaserModuleSetting: per-line on/off and intensity values, writing them to XML and
 * reading them back into a fresh instance, cloning, refusing empty IDs, resetting to a given set
 * of lines, and throwing on malformed XML. Most tests start from the TwoLines helper, so the
 * round-trip, clone and reset checks all begin from the same two known lines. Every test builds
 * its own instances, so the tests share no state and can run in any order.
 */
using System;
using Xunit;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Laser module settings and their XML form.
    /// </summary>
    public class LaserModuleSettingTests
    {
        /// <summary>
        /// Builds a setting with line "488" on at 50.0 and line "561" off at 2.5. Each setter must
        /// return true, so a refused set fails the calling test instead of handing back a
        /// half-filled setting.
        /// </summary>
        private static MTBRTLaserModuleSetting TwoLines()
        {
            MTBRTLaserModuleSetting setting = new MTBRTLaserModuleSetting();
            Assert.True(setting.SetLineOnOff("488", MTBOnOff.On));
            Assert.True(setting.SetLineIntensity("488", 50.0));
            Assert.True(setting.SetLineOnOff("561", MTBOnOff.Off));
            Assert.True(setting.SetLineIntensity("561", 2.5));
            return setting;
        }

        [Fact]
        public void XmlStringReadsBackIntoNewSetting()
        {
            MTBRTLaserModuleSetting setting = TwoLines();
            string xml = setting.GetXmlString();
            // The on/off value is written as the enum name "On", not as a number.
            Assert.Contains("OnOff=\"On\"", xml);

            MTBRTLaserModuleSetting read = new MTBRTLaserModuleSetting();
            Assert.True(read.InitFromXmlString(xml));

            // The key is carried through the XML, so the read setting takes the original's key
            // rather than getting a new one.
            Assert.Equal(setting.Key, read.Key);
            // Line IDs come back in the order they were first set.
            Assert.Equal(new[] { "488", "561" }, read.GetLineIDs());
            MTBOnOff onOff;
            double intensity;
            Assert.True(read.GetLineOnOff("488", out onOff));
            Assert.Equal(MTBOnOff.On, onOff);
            Assert.True(read.GetLineIntensity("488", out intensity));
            Assert.Equal(50.0, intensity);
            Assert.True(read.GetLineOnOff("561", out onOff));
            Assert.Equal(MTBOnOff.Off, onOff);
            Assert.True(read.GetLineIntensity("561", out intensity));
            Assert.Equal(2.5, intensity);
        }

        [Fact]
        public void OnOffIsReadIgnoringCaseAndAsNumber()
        {
            MTBRTLaserModuleSetting read = new MTBRTLaserModuleSetting();
            // The return value is not checked here; what matters is that lower-case "on" and the
            // number "1" both read as On.
            read.InitFromXmlString("<LaserModuleSetting><LaserLine ID=\"488\" OnOff=\"on\" /><LaserLine ID=\"561\" OnOff=\"1\" /></LaserModuleSetting>");

            MTBOnOff onOff;
            Assert.True(read.GetLineOnOff("488", out onOff));
            Assert.Equal(MTBOnOff.On, onOff);
            Assert.True(read.GetLineOnOff("561", out onOff));
            Assert.Equal(MTBOnOff.On, onOff);
            // With no key in the input, the key is left as an empty string.
            Assert.Equal(string.Empty, read.Key);
        }

        [Fact]
        public void CloneCopiesValuesUnderNewKey()
        {
            MTBRTLaserModuleSetting setting = TwoLines();
            IMTBRTLaserModuleSetting clone = setting.Clone();

            // The clone gets a key different from the original's but keeps the same line IDs and
            // values.
            Assert.NotEqual(setting.Key, clone.Key);
            Assert.Equal(setting.GetLineIDs(), clone.GetLineIDs());
            double intensity;
            Assert.True(clone.GetLineIntensity("561", out intensity));
            Assert.Equal(2.5, intensity);
        }

        [Fact]
        public void EmptyIdAndUnsetValuesAreRefused()
        {
            MTBRTLaserModuleSetting setting = new MTBRTLaserModuleSetting();
            // Empty and null IDs are both refused, and neither adds a line.
            Assert.False(setting.SetLineOnOff("", MTBOnOff.On));
            Assert.False(setting.SetLineIntensity(null, 1.0));
            Assert.True(setting.SetLineIntensity("488", 10.0));

            MTBOnOff onOff;
            double intensity;
            // Setting only the intensity creates the line but leaves its on/off unset, so
            // GetLineOnOff reports false; the unknown line "633" also reports false.
            Assert.False(setting.GetLineOnOff("488", out onOff));
            Assert.False(setting.GetLineIntensity("633", out intensity));
            Assert.Equal(new[] { "488" }, setting.GetLineIDs());
            // An unset on/off value is left out of the XML entirely rather than written as a
            // default.
            Assert.DoesNotContain("OnOff", setting.GetXmlString());
        }

        [Fact]
        public void ResetKeepsOnlyTheGivenLinesWithDefaults()
        {
            MTBRTLaserModuleSetting setting = TwoLines();
            // Reset drops both existing lines and adds "405" with Off and an intensity of 0.0.
            setting.Reset(new[] { "405" });

            Assert.Equal(new[] { "405" }, setting.GetLineIDs());
            MTBOnOff onOff;
            double intensity;
            Assert.True(setting.GetLineOnOff("405", out onOff));
            Assert.Equal(MTBOnOff.Off, onOff);
            Assert.True(setting.GetLineIntensity("405", out intensity));
            Assert.Equal(0.0, intensity);
        }

        [Theory]
        [InlineData("<LaserModuleSetting>")]
        [InlineData("<Other />")]
        [InlineData("<LaserModuleSetting><LaserLine ID=\"488\" Intensity=\"much\" /></LaserModuleSetting>")]
        public void MalformedXmlThrows(string xml)
        {
            // Assert.Throws matches the exact type, so an unclosed element, a wrong root and a
            // non-numeric intensity must each throw Exception itself, not a subclass of it.
            Assert.Throws<Exception>(() => new MTBRTLaserModuleSetting().InitFromXmlString(xml));
        }
    }
}

/*
 * Holds on/off state and intensity per line ID, serializes to and from an XML string, and can be
 * cloned; the Get methods return values through out parameters and report success as a bool.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09a4-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserModuleSetting
    {
        bool GetLineIntensity(string ID, out double Intensity);
        bool GetLineOnOff(string ID, out MTBOnOff onOff);
        string[] GetLineIDs();
        string GetXmlString();
        bool InitFromXmlString(string strSetting);
        void Reset(string[] lineIDs);
        bool SetLineIntensity(string ID, double Intensity);
        bool SetLineOnOff(string ID, MTBOnOff onOff);

        IMTBRTLaserModuleSetting Clone();
        string Key { get; set; }
    }
}

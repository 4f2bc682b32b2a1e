namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// On/off state. MTBRTLaserModuleSetting writes it by name and reads it ignoring case.
    /// </summary>
    public enum MTBOnOff
    {
        Off = 0,
        On = 1
    }
}

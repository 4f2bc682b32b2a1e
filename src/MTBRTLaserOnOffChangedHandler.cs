/*
 * Delegate passing the new on/off state; not visible to COM.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void MTBRTLaserOnOffChangedHandler(MTBOnOff onOff);
}

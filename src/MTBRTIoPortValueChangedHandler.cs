/*
 * Delegate passing a port's new value and time stamp, both as object.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void MTBRTIoPortValueChangedHandler(object newValue, object timeStamp);
}

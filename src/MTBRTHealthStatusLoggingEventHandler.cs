/*
 * Delegate passing health status as an XML string; not visible to COM.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void MTBRTHealthStatusLoggingEventHandler(string healthStatusXml);
}

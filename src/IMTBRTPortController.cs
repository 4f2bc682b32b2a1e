/*
 * Gives access to realtime I/O ports by string key. PortKeys lists the keys, port values are read
 * and written as object, and GetDigitalPort and GetRtWrapperManager return their results through
 * out parameters.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09b8-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTPortController : IMTBComponent, IMTBBase, IMTBIdent
    {
        void GetDigitalPort(string portKey, out IMTBRTDigitalPort port);
        void GetRtWrapperManager(out IMTBRTCtrlRTWrapperManager wrapperManager);
        bool SetPortValue(string portKey, object newValue);

        object GetPortValue(string portKey);
        string[] PortKeys { get; }
        IMTBRTIoPort[] Ports { get; }
    }
}

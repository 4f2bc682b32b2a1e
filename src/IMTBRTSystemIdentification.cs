/*
 * Exposes the system name and serial number as read-only strings.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("B5CD166B-06EE-446C-8CAD-B3D0F70C92C5")]
    public interface IMTBRTSystemIdentification
    {
        string SystemName { get; }
        string SystemSerialNumber { get; }
    }
}

/*
 * Monitor diode of a laser line, from IMTBRTLaserLineLSM.GetMonitorDiode, with a settable
 * Transimpedanz, Minimum and Maximum properties giving its range, and a change event.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09b1-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserMonitorDiode : IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent
    {
        int Transimpedanz { get; set; }
        int MaximumTransimpedanz { get; }
        int MinimumTransimpedanz { get; }
        event MTBRTMonitorDiodeTransimpedanzChangedHandler OnTransimpedanzChangedEvent;
    }
}

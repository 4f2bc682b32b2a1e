/*
 * Groups the laser lines behind one port of a laser module. It lists the lines with their count
 * and a maximum number of visible lines, and offers SwitchAllLinesOff in the same four overloads
 * as IMTBRTLaserModule.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09a1-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserPort : IMTBComponent, IMTBBase, IMTBIdent
    {
        bool SwitchAllLinesOff(MTBCmdSetModes mode);
        bool SwitchAllLinesOff(MTBCmdSetModes mode, int Timeout);
        bool SwitchAllLinesOff(string clientID, MTBCmdSetModes mode);
        bool SwitchAllLinesOff(string clientID, MTBCmdSetModes mode, int Timeout);

        IMTBRTLaserLine[] LaserLines { get; }
        int MaximumNumberOfVisibleLines { get; }
        int NumberOfLaserLines { get; }
    }
}

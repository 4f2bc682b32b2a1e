/*
 * Maps a laser safety mode to changer positions, returned as a dictionary from string keys to
 * integer positions.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    [Guid("e39f09ec-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserSafetyManager
    {
        Dictionary<string, int> GetLaserSafetyModeChangerPositions(MTBRTLaserSafetyMode mode);
    }
}

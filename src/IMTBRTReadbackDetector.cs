/*
 * Identifies a readback detector by group ID, group type from MTBRTDetectorGroupType, ID and
 * index, and reports its number in the group, its grab data index and its channel counts.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09cd-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTReadbackDetector
    {
        string GetDetectorGroupId();
        MTBRTDetectorGroupType GetDetectorType();
        string GetDetectorId();
        int GetDetectorIndex();
        uint GetNumberInDetectorGroup();
        uint GetGrabDataIndex();
        uint GetNumberGabberChannels();
        uint GetInputChannelNo();
        uint GetNumberOutputChannels();

        string Name { get; }
    }
}

/*
 * Detector group kinds, returned by IMTBRTReadbackDetector.GetDetectorType.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09c6-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTDetectorGroupType
    {
        eRtDetectorGroupInvalid = -1,
        /// <summary>
        /// The underscore members 0 to 5 use flat numbering; since _eRtDetectorGroupPmt2 is 0,
        /// default(MTBRTDetectorGroupType) is that member and not eRtDetectorGroupInvalid.
        /// </summary>
        _eRtDetectorGroupPmt2 = 0,
        _eRtDetectorGroupMeta32 = 1,
        _eRtDetectorGroupMeta16 = 2,
        _eRtDetectorGroupAPD = 3,
        _eRtDetectorGroupPmt8 = 4,
        _eRtDetectorGroupScannerReadback = 5,
        /// <summary>
        /// From here on, the high byte gives the family (0x1 ScannerReadback, 0x2 PMT, 0x3 NDDPMT,
        /// 0x4 APD, 0x5 GAASP, 0x6 Oszi) and the low byte is the number in the name; for example,
        /// PMT36 = 548 = 0x224, and 0x24 = 36.
        /// </summary>
        eRtDetectorGroupScannerReadback1 = 257,
        eRtDetectorGroupScannerReadback2 = 258,
        eRtDetectorGroupScannerReadback3 = 259,
        eRtDetectorGroupScannerReadback4 = 260,
        eRtDetectorGroupPMT1 = 513,
        eRtDetectorGroupPMT2 = 514,
        eRtDetectorGroupPMT4 = 516,
        eRtDetectorGroupPMT8 = 520,
        eRtDetectorGroupPMT16 = 528,
        eRtDetectorGroupPMT32 = 544,
        eRtDetectorGroupPMT36 = 548,
        eRtDetectorGroupPMT64 = 576,
        eRtDetectorGroupNDDPMT1 = 769,
        eRtDetectorGroupNDDPMT2 = 770,
        eRtDetectorGroupNDDPMT4 = 772,
        eRtDetectorGroupNDDPMT8 = 776,
        eRtDetectorGroupAPD1 = 1025,
        eRtDetectorGroupAPD2 = 1026,
        eRtDetectorGroupAPD4 = 1028,
        eRtDetectorGroupAPD8 = 1032,
        eRtDetectorGroupGAASP1 = 1281,
        eRtDetectorGroupGAASP2 = 1282,
        eRtDetectorGroupGAASP4 = 1284,
        eRtDetectorGroupGAASP8 = 1288,
        eRtDetectorGroupOszi1 = 1537,
        eRtDetectorGroupOszi2 = 1538,
        eRtDetectorGroupOszi4 = 1540,
        eRtDetectorGroupOszi8 = 1544,
        eRtDetectorGroupOszi16 = 1552,
        eRtDetectorGroupOszi32 = 1568
    }
}

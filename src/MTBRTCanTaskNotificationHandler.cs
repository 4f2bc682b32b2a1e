/*
 * Flags for notifications about a Can task, plus a delegate that delivers the task index, the
 * flags and string data.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Flags, Guid("e39f09de-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTCanTaskNotification : uint
    {
        /// <summary>
        /// All is 0x7f, the OR of the seven single-bit flags below.
        /// </summary>
        All = 0x7f,
        Finish = 0x40,
        ExternalBehavior = 0x20,
        GraphValue = 0x10,
        TextValue = 8,
        SingleValue = 4,
        Process = 2,
        RequestUserInteraction = 1
    }

    /// <summary>
    /// Not visible to COM clients.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBRTCanTaskNotificationHandler(int taskIdx, MTBRTCanTaskNotification notification, string[] datas);
}

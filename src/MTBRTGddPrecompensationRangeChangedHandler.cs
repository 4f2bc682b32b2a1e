/*
 * Delegate for range changes that passes minimum and maximum positions as Hashtables; not visible
 * to COM.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void MTBRTGddPrecompensationRangeChangedHandler(Hashtable minimumPositions, Hashtable maximumPositions);
}

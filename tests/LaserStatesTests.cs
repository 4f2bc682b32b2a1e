/*
 * Checks that the state-group masks of MTBRTLaserStates use disjoint bits, and that Busy_Tuning
 * falls inside the busy group.
 */
using Xunit;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// The state groups of a laser.
    /// </summary>
    public class LaserStatesTests
    {
        [Fact]
        public void StateGroupsTakeSeparateBits()
        {
            MTBRTLaserStates[] masks =
            {
                MTBRTLaserStates.StateMask_Error, MTBRTLaserStates.StateMask_ConnectedWait, MTBRTLaserStates.StateMask_ConnectedReady,
                MTBRTLaserStates.StateMask_Warmup, MTBRTLaserStates.StateMask_Ready, MTBRTLaserStates.StateMask_Busy,
                MTBRTLaserStates.StateMask_Unavailable, MTBRTLaserStates.StateMask_Warning
            };
            // Collects the bits of the masks checked so far, starting from NotInitialized as the
            // empty value.
            MTBRTLaserStates seen = MTBRTLaserStates.NotInitialized;
            foreach (MTBRTLaserStates mask in masks)
            {
                // A bit shared with any earlier mask would make this AND differ from
                // NotInitialized.
                Assert.Equal(MTBRTLaserStates.NotInitialized, seen & mask);
                seen |= mask;
            }
            // ANDing with the busy mask gives Busy_Tuning back, so all of its bits lie within that
            // group.
            Assert.Equal(MTBRTLaserStates.Busy_Tuning, MTBRTLaserStates.Busy_Tuning & MTBRTLaserStates.StateMask_Busy);
        }
    }
}

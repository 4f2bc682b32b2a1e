namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the event sinks: a sink is advised on an event source of the hardware server and
    /// relays its events until it is unadvised.
    /// </summary>
    public abstract class MTBEventSink
    {
        /// <summary>
        /// Hooks the sink to the events of the given source.
        /// </summary>
        /// <param name="toAdvise">The event source.</param>
        public abstract void Advise(object toAdvise);

        /// <summary>
        /// Unhooks the sink from the events of the given source.
        /// </summary>
        /// <param name="toUnadvise">The event source that was advised.</param>
        public abstract void Unadvise(object toUnadvise);
    }
}

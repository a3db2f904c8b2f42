namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Implementations receive only the packets their EventFilter lets through.
    /// </summary>
    public interface IDEPEventObserver
    {
        /// <summary>
        /// Processes the specified evt.
        /// </summary>
        /// <param name="evt">The evt.</param>
        void Process(DEPPacket evt);

        /// <summary>
        /// Gets the event filter.
        /// </summary>
        /// <value>
        /// The event filter.
        /// </value>
        DEPEventFilter EventFilter { get; }
    }
}

using GooglePlayGames.Native;

namespace GooglePlayGames.BasicApi.Events {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface to the events API.
    /// </summary>
    public interface IEventsClient {

        /// <summary>
        /// Retrieves all events available for a player
        /// </summary>
        /// <param name="source">Source of where to look for the event.</param>
        /// <param name="callback">Callback invoked with list of events.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        
        /// <summary>
        /// Retrieves data for a given eventId.
        /// </summary>
        /// <param name="source">Source of where to look for the event.</param>
        /// <param name="eventId">Identifier of the event to load.</param>
        /// <param name="callback">Callback invoked once event data has been found.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the cached progress for a given event by the specified
        /// number of steps. The event must be of type <c>Type.Incremental</c>. There is no
        /// callback because the service will perform the increment operation
        /// asynchronously, thereby guaranteeing that any player event will be
        /// eventually persisted to the server. The locally cached value of the
        /// event will be updated immediately, and a future call to
        /// <c>FetchEvent</c> will include the incremented steps. The
        /// server value will be updated the next time the game action syncs up
        /// with the server.
        /// </summary>
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">Amount to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

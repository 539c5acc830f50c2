/*
 * Client-side event API. Events are fetched all at once or by id from a DataSource, and the
 * results go to a callback along with a ResponseStatus. Events are incremented by an unsigned step
 * count, so a negative step cannot be passed.
 */
using GooglePlayGames.BasicApi;
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        /// <summary>
        /// The values start at 1, so a default(EventVisibility) of 0 matches neither member.
        /// </summary>
        Hidden = 1,
        Revealed = 2
    }

    /// <summary>
    /// Provides client-side access to event management capabilities corresponding to their
    /// Android equivalents.  
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Delivers every event to the callback. DataSource chooses between reading from the cache
        /// or the network and reading from the network only.
        /// </summary>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Load an event with the desired Event ID. This is an asynchronous process and
        /// the callback will be invoked when the event is ready with the ResponseStatus to
        /// indicate if the load was successful or not.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Callback.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event with the given stepsToIncrement.
        /// </summary>
        /// <param name="eventId">Event id.</param>
        /// <param name="stepsToIncrement">Number of steps to increment.</param> 
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

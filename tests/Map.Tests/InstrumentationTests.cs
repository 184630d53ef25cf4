/*
 * Tests two parts of the diagnostics code. The first is the counted-event helper, whose counters
 * live in static state keyed by name and depend on Instrumentation.IsLoggerInitialized. The second
 * is MapsEventSource, whose trace methods are captured by an in-process EventListener. The first
 * test saves the logger flag and restores it in finally, since every test sees the same static
 * flag. The second enables the listener on MapsEventSource.Log at Verbose, fires two trace
 * methods, and checks their event ids and names in a snapshot of what was recorded.
 */
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using Map.Diagnostics;
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    public class InstrumentationTests
    {
        [Fact]
        public void CountedEventIsFirstAtOneAndCountersRestartOrVanish()
        {
            // Counters are keyed by this string, and the test deletes its counter before it ends.
            const string Key = "InstrumentationTests.PanAfterSearch";
            bool wasInitialized = Instrumentation.IsLoggerInitialized;
            try
            {
                // Nothing is counted while the logger is off.
                Instrumentation.IsLoggerInitialized = false;
                InstrumentationHelperForCountedEvents.CreateNewCounter(Key);
                InstrumentationHelperForCountedEvents.IncrementCount(Key);
                Instrumentation.IsLoggerInitialized = true;
                Assert.False(InstrumentationHelperForCountedEvents.CounterExists(Key));

                // A new query, then refinements.
                InstrumentationHelperForCountedEvents.CreateNewCounter(Key);
                // GetLastCount returns a tuple whose Item1 is the count. A fresh counter starts at
                // 0, and the first IncrementCount takes it to 1, which IsFirstEvent reports.
                Assert.Equal(0, InstrumentationHelperForCountedEvents.GetLastCount(Key).Item1);
                InstrumentationHelperForCountedEvents.IncrementCount(Key);
                Assert.True(InstrumentationHelperForCountedEvents.IsFirstEvent(Key));
                InstrumentationHelperForCountedEvents.IncrementCount(Key);
                Assert.False(InstrumentationHelperForCountedEvents.IsFirstEvent(Key));
                Assert.Equal(2, InstrumentationHelperForCountedEvents.GetLastCount(Key).Item1);

                // A new counter for the same key starts again.
                InstrumentationHelperForCountedEvents.CreateNewCounter(Key);
                Assert.Equal(0, InstrumentationHelperForCountedEvents.GetLastCount(Key).Item1);

                InstrumentationHelperForCountedEvents.DeleteCounter(Key);
                Assert.False(InstrumentationHelperForCountedEvents.CounterExists(Key));
                // After deletion, GetLastCount gives null rather than a zero count.
                Assert.Null(InstrumentationHelperForCountedEvents.GetLastCount(Key));

                // Counting an event without a counter starts one at the first event.
                InstrumentationHelperForCountedEvents.IncrementCount(Key);
                Assert.True(InstrumentationHelperForCountedEvents.IsFirstEvent(Key));
                InstrumentationHelperForCountedEvents.DeleteCounter(Key);
            }
            finally
            {
                Instrumentation.IsLoggerInitialized = wasInitialized;
            }
        }

        [Fact]
        public void PerformanceTraceMethodsWriteUnderTheirOwnIds()
        {
            using (var listener = new RecordingListener())
            {
                listener.EnableEvents(MapsEventSource.Log, EventLevel.Verbose);
                MapsEventSource.Log.TracePlatformInitBegin();
                MapsEventSource.Log.TraceGeopolCheckEnd();
                EventWrittenEventArgs[] seen;
                // The events are read and copied under the same lock OnEventWritten takes, because
                // the listener may add events from another thread.
                lock (listener.Events)
                {
                    seen = listener.Events.ToArray();
                }

                // Both the event id and the event name must match the trace method that was
                // called.
                Assert.Contains(seen, e => e.EventId == MapsEventSource.EventId.PlatformInitBegin && e.EventName == "TracePlatformInitBegin");
                Assert.Contains(seen, e => e.EventId == MapsEventSource.EventId.GeopolCheckEnd && e.EventName == "TraceGeopolCheckEnd");
            }
        }

        private sealed class RecordingListener : EventListener
        {
            /// <summary>
            /// Field initializers run before the EventListener base constructor, so the list exists
            /// before any callback can arrive.
            /// </summary>
            public readonly List<EventWrittenEventArgs> Events = new List<EventWrittenEventArgs>();

            /// <summary>
            /// Runs for each event written by an enabled source. The lock keeps concurrent adds
            /// from corrupting the list.
            /// </summary>
            protected override void OnEventWritten(EventWrittenEventArgs eventData)
            {
                lock (this.Events)
                {
                    this.Events.Add(eventData);
                }
            }
        }
    }
}

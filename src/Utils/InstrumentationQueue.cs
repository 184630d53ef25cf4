/*
 * Buffers app-cycle events in a static queue until the logger is ready, then sends them to
 * Instrumentation.LogAppCycleEvent. Initialize subscribes to the model's LoggerInitialized
 * notification; once the model reports the logger as initialized, the handler unsubscribes and
 * drains the queue on a worker task. Every access to the queue goes through one lock, so Enqueue
 * and Dequeue can be called from any thread while the drain runs. AppCycleEventObject is the
 * read-only record stored for each event.
 */
using Map;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Bing.Platform.Logging;
using Microsoft.Bing.Platform.Logging.ClientDataContract;
using DataTypes;

namespace Map.Utils
{
    class InstrumentationQueue
    {
        private const string LoggerInit = "LoggerInitialized";

        // Back buffer for AppCycleEvents until Logger is Initialized...
        #region queue

        private static AppPageModel model = null;

        private static Queue<AppCycleEventObject> queue = new Queue<AppCycleEventObject>();

        private static readonly object queueLock = new object();

        public static void Initialize()
        {
            try
            {
                // Any failure here, such as App.Current.Model being unavailable, is swallowed; no
                // listener is registered, so nothing drains the queue.
                model = App.Current.Model;
                model.ListenFor(LoggerInit, isLoggerInitialized);
            }
            catch (Exception){ }
        }

        private static void isLoggerInitialized()
        {
            try
            {
                // The notification can arrive before the flag is set; the handler unsubscribes
                // only once the flag is true, so each Initialize leads to at most one drain.
                if (model.LoggerInitialized)
                {
                    model.StopListeningFor(LoggerInit, isLoggerInitialized);
                    Task t = PushAppCycleEventsToLogger();
                    t.ContinueWith(AppCycleQueueFailed, TaskContinuationOptions.OnlyOnFaulted);
                    t.ContinueWith(AppCycleQueueSuccess, TaskContinuationOptions.OnlyOnRanToCompletion);
                }
            }
            catch (Exception){ }
        }

        private static System.Threading.Tasks.Task PushAppCycleEventsToLogger()
        {
            return Task.Run(() =>
            {
                // The lock is held for the whole drain, so an Enqueue made meanwhile waits until
                // it ends, and its item stays queued because this code starts no further drain.
                lock (queueLock)
                {
                    while (queue.Count > 0)
                    {
                        var temp = queue.Dequeue();
                        // Null items are accepted by Enqueue, and they are dropped here.
                        if (temp != null)
                        {
                            Instrumentation.LogAppCycleEvent(temp.State, temp.Source, temp.WwwFormUrlDecoder);
                        }
                    }
                }
            });
        }

        private static void AppCycleQueueFailed(Task T)
        {
            if (T.Exception != null)
            {
                string exMess = T.Exception.Message;
                string exStack = string.Empty;
                if (T.Exception.InnerException != null)
                {
                    exStack = T.Exception.InnerException.Message;
                }
            }
        }

        private static void AppCycleQueueSuccess(Task T)
        {
        }

        public static void Enqueue(AppCycleEventObject item)
        {
            try
            {
                lock (queueLock)
                {
                    queue.Enqueue(item);
                }
            }
            catch(Exception)
            {
            }
        } // End of Enqueue
        
        private static int Count
        {
            get
            {
                lock (queueLock)
                {
                    return queue.Count;
                }
            }
        }

        /// <summary>
        /// On an empty queue, Queue.Dequeue throws InvalidOperationException, and the catch turns
        /// that into a null return.
        /// </summary>
        public static AppCycleEventObject Dequeue()
        {
            try
            {
                lock (queueLock)
                {
                    return queue.Dequeue();
                }
            }
            catch(Exception)
            {
                return null;
            }
        }

        #endregion
    }

    // Entity to store the application cycle event until Logger is Initialized.
    class AppCycleEventObject
    {
        /// <summary>
        /// The caller's dictionary is kept by reference, so changes the caller makes before the
        /// event is logged are what get logged.
        /// </summary>
        Dictionary<string, string> parameters;
        string state = string.Empty;
        string source = string.Empty;

        internal AppCycleEventObject(string st, string source, Dictionary<string, string> param)
        {
            state = st;
            this.source = source;
            parameters = param;
        }

        internal string State
        {
            get
            {
                return state;
            }
        }

        internal string Source
        {
            get
            {
                return source;
            }
        }

        internal Dictionary<string, string> WwwFormUrlDecoder
        {
            get
            {
                return parameters;
            }
        }
    }
}

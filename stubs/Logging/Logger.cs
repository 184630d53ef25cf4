// Stand-in for the client logger of the maker's shared logging library
// (Microsoft.Bing.Platform.Logging.ClientWinRT). It is not that library: it uploads nothing and
// writes each event as one line to System.Diagnostics.Trace. It never fails its caller.
namespace Microsoft.Bing.Platform.Logging.ClientWinRT
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.Bing.Platform.Logging.ClientDataContract.Objects;

    /// <summary>
    /// Who logs: the app, the user and the user agent.
    /// </summary>
    public class LoggerInitializationInfo
    {
        public LoggerInitializationInfo(string appId, string userId, string userAgent)
        {
            this.AppId = appId;
            this.UserId = userId;
            this.UserAgent = userAgent;
        }

        public string AppId { get; private set; }

        public string UserId { get; private set; }

        public string UserAgent { get; private set; }

        /// <summary>
        /// Path of the upload settings of the real logger; the stand-in uploads nothing and does
        /// not read it.
        /// </summary>
        public string LoggingConfigFile { get; set; }
    }

    /// <summary>
    /// Writes telemetry events to the trace once initialized; before that they are dropped.
    /// </summary>
    public static class Logger
    {
        private static LoggerInitializationInfo info;

        private static bool onlineMode;

        public static bool IsInitialized
        {
            get { return info != null; }
        }

        public static void Initialize(LoggerInitializationInfo initializationInfo)
        {
            info = initializationInfo;
        }

        /// <summary>
        /// Online or offline; the stand-in writes the mode with each event.
        /// </summary>
        public static void SetOnlineMode(bool online)
        {
            onlineMode = online;
        }

        /// <summary>
        /// Writes "Logger (app/user, online|offline) impression: EventType Name=value, ...".
        /// </summary>
        public static void LogEvent(object loggedEvent, string impressionGuid)
        {
            LoggerInitializationInfo current = info;
            if (current == null || loggedEvent == null)
            {
                return;
            }

            try
            {
                Trace.WriteLine(string.Format(
                    CultureInfo.InvariantCulture,
                    "Logger ({0}/{1}, {2}) {3}: {4} {5}",
                    current.AppId,
                    current.UserId,
                    onlineMode ? "online" : "offline",
                    impressionGuid,
                    loggedEvent.GetType().Name,
                    DescribeProperties(loggedEvent)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Flushes the trace before the app is suspended.
        /// </summary>
        public static Task Suspend()
        {
            return Task.Run(() => Trace.Flush());
        }

        /// <summary>
        /// Nothing is held while suspended, so there is nothing to resume.
        /// </summary>
        public static void Resume()
        {
        }

        private static string DescribeProperties(object value)
        {
            return string.Join(", ", value.GetType().GetProperties()
                .Where(property => property.GetIndexParameters().Length == 0)
                .Select(property => property.Name + "=" + Describe(property.GetValue(value))));
        }

        private static string Describe(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is EventDataObject)
            {
                return "{" + value + "}";
            }

            if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            var items = value as IEnumerable;
            if (items != null)
            {
                return "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]";
            }

            return "{" + DescribeProperties(value) + "}";
        }
    }
}

/*
 * Static relay that turns log calls into events: each method converts or formats its argument to
 * text and raises the matching event, so subscribers decide where messages go. Exceptions are
 * passed on as objects without formatting.
 */
namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using TorlaNex.RocketBoy.Utilities;
	
    public static class ApplicationLogger
    {
        /// <summary>
        /// Every event here starts with an empty handler, so raising one with no subscribers does
        /// nothing instead of throwing a NullReferenceException.
        /// </summary>
        public static event Action<string> OnLog = (a) => { };
        public static event Action<string> OnWarning = (a) => { };
        public static event Action<string> OnError = (a) => { };
        public static event Action<Exception> OnException = (a) => { };

        /// <summary>
        /// Calls ToString on the argument, so a null argument throws before any event is raised.
        /// </summary>
        public static void Log(object log)
        {
            OnLog(log.ToString());
        }
        public static void LogWarning(object warning)
        {
            OnWarning(warning.ToString());
        }
        public static void LogError(object error)
        {
            OnError(error.ToString());
        }
        /// <summary>
        /// Follows string.Format rules: "{0} of {1}" with 3 and 5 gives "3 of 5", and a placeholder
        /// with no matching argument throws FormatException.
        /// </summary>
        public static void LogFormat(string format, params object[] objs)
        {
            OnLog(string.Format(format, objs));
        }
        public static void LogWarningFormat(string format, params object[] objs)
        {
            OnWarning(string.Format(format, objs));
        }
        public static void LogErrorFormat(string format, params object[] objs)
        {
            OnError(string.Format(format, objs));
        }
        public static void LogException(Exception e)
        {
            OnException(e);
        }
    }
}

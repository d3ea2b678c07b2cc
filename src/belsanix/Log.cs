/*
 * A static logging facade that passes a message and an optional attached object to one installed
 * logger; until a logger is installed, every call is dropped without output.
 */
using UnityEngine;
namespace belsanix
{
    /// <summary>
    /// Log类
    /// </summary>
    public class Log
    {
        private static ILogger logger;
        public static ILogger Logger 
        {
            get { return logger; }
            set
            {
                // Only the first non-null assignment takes effect: once logger holds a value,
                // later assignments, including null, are ignored.
                logger = logger ?? value;
            }
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        public static void Error(string log)
        {
            // The one-argument overloads pass a null object, so the logger prints the message
            // alone.
            Error(log, null);
        }
        public static void Error(string log, object obj)

        {
            // This null check lets the facade be called safely before any logger is installed.
            if (logger != null) logger.Error(log, obj);
        }

        /// <summary>
        /// 警告日志
        /// </summary>
        public static void Warn(string log)
        {
            Warn(log, null);
        }

		public static void Warn(string log, object obj)
        {
            if (logger != null) logger.Warn(log, obj);
        }

		/// <summary>
		/// 信息日志
		/// </summary>
		public static void Info(string log)
        {
            Info(log, null);
        }

		public static void Info(string log, object obj)
        {
            if (logger != null) logger.Info(log, obj);
        }

		/// <summary>
		/// debug日志
		/// </summary>
		public static void Debug(string log)
        {
            Debug(log, null);
        }

		public static void Debug(string log, object obj)
        {
            if (logger != null) logger.Debug(log, obj);
        }
    }
}

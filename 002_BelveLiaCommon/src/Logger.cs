using log4net;
using System;

namespace BelveLia.Common
{
    /// <summary>
    /// Single shared wrapper around one log4net logger. Every call goes through one lock, so
    /// messages from different threads are written one at a time.
    /// </summary>
    public class Logger
    {
        // Private fields
        private static volatile Logger instance;
        /// <summary>
        /// Guards only the creation of the singleton. Logging calls use _lock instead.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Static, so the log4net logger is fetched once and shared.
        /// </summary>
        private static log4net.ILog logger = null;
        private object _lock = new object();

        /// <summary>
        /// The log4net will initialize a generic logger
        /// </summary>
        private Logger()
        {
            //if the logger is not yet initialized
            if (logger == null)
            {
                // Appenders and levels come from whatever log4net configuration applies to the
                // name "BelveLia" or its parent loggers.
                logger = LogManager.GetLogger("BelveLia");
            }
        }

        /// <summary>
        /// The singleton instance which will initialize the internal logger.
        /// </summary>
        public static Logger Instance
        {
            get
            {
                // The first check skips the lock once the instance exists, so most reads never
                // lock. The volatile field makes a fully built instance visible to other threads.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check stops two threads that both saw null from each building
                        // their own instance.
                        if (instance == null)
                            instance = new Logger();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Fatal
        /// </summary>
        /// <param name="message"></param>
        public void Fatal(object message)
        {
            // All logging methods take the same _lock, and there is only one instance, so calls
            // from every thread are serialized.
            lock (_lock)
            {
                logger.Fatal(message);
            }
        }

        /// <summary>
        /// Fatal with exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Fatal(object message, Exception exception)
        {
            lock (_lock)
            {
                logger.Fatal(message, exception);
            }
        }

        /// <summary>
        /// Error
        /// </summary>
        /// <param name="message"></param>
        public void Error(object message)
        {
            lock (_lock)
            {
                logger.Error(message);
            }
        }

        /// <summary>
        /// Error with exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Error(object message, Exception exception)
        {
            lock (_lock)
            {
                logger.Error(message, exception);
            }
        }

        /// <summary>
        /// Warn
        /// </summary>
        /// <param name="message"></param>
        public void Warn(object message)
        {
            lock (_lock)
            {
                logger.Warn(message);
            }
        }

        /// <summary>
        /// Warn with exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Warn(object message, Exception exception)
        {
            lock (_lock)
            {
                logger.Warn(message, exception);
            }
        }

        /// <summary>
        /// Write an Info message
        /// </summary>
        /// <param name="message"></param>
        public void Info(object message)
        {
            lock (_lock)
            {
                logger.Info(message);
            }
        }

        /// <summary>
        /// Info with exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Info(object message, Exception exception)
        {
            lock (_lock)
            {
                logger.Info(message, exception);
            }
        }

        /// <summary>
        /// Write a Debug message
        /// </summary>
        /// <param name="message"></param>
        public void Debug(object message)
        {
            lock (_lock)
            {
                logger.Debug(message);
            }
        }

        /// <summary>
        /// Debug with exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Debug(object message, Exception exception)
        {
            lock (_lock)
            {
                logger.Debug(message, exception);
            }
        }

    }
}

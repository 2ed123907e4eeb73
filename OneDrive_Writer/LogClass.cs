using Logger;

namespace OneDrive_Writer
{
    /// <summary>
    /// Implements the Singleton design pattern for the Logging and exception handling functionality.
    /// </summary>
    sealed class LogClass
    {
        #region Member Variables

        /// <summary>
        /// Created by the static initializer, so every caller of Instance shares this one logger
        /// for the life of the process.
        /// </summary>
        static readonly LogClass logInstance = new LogClass();

        #endregion Member Variables



        #region Enumerations

        #endregion Enumerations



        #region Member Events

        #endregion Member Events



        #region Properties

        /// <summary>
        /// Gets the singleton instance of the LogClass object.
        /// </summary>
        public static LogClass Instance
        {
            get
            {
                return logInstance;
            }
        }

        /// <summary>
        /// Public and writable, so any caller can replace the logger that every other user of
        /// Instance then sees.
        /// </summary>
        public ExceptionLogger m_ExceptionLogger;

        #endregion Properties



        #region Public Functions

        #endregion Public Functions



        #region Protected Functions

        #endregion Protected Functions



        #region Private Functions

        /// <summary>
        /// Default private constructor of the LogClass.
        /// </summary>
        private LogClass()
        {
            // All errors from this component go under the "OneDrive_Writer_Logs" name given here.
            m_ExceptionLogger = new ExceptionLogger("OneDrive_Writer_Logs");
        }

        #endregion Private Functions

    }
}

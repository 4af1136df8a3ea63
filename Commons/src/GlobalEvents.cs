using System;

namespace Commons.Events
{
    public static class GlobalEvents
    {
        /// <summary>
        /// Raised when the user has changed the preferences.
        /// </summary>
        public static event EventHandler PreferencesChangedByUser;

        public static void InvokePreferencesChangesByUser()
        {
            PreferencesChangedByUser?.Invoke(null, EventArgs.Empty);
        }
    }
}

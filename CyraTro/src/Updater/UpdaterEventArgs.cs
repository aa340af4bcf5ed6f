/*
 * Carries either a check result (new-version flag plus an "SW" or "FW" type) or an error message.
 * Each constructor fills only its own fields, leaving the others null or false.
 */
using System;

namespace CyraTro.Updater
{
    public class UpdaterEventArgs : EventArgs
    {
        string m_updateType;
        bool isNewAvailable;
        string m_updaterMessage;
        public UpdaterEventArgs(bool newest, string updateType)
        {
            m_updateType = updateType;
            isNewAvailable = newest;
        }

        public string GetUpdateType()
        {
            return m_updateType;
        }

        public UpdaterEventArgs(string message)
        {
            m_updaterMessage = message;
        }

        public string GetMessage()
        {
            return m_updaterMessage;
        }

        public bool IsNewAvailable()
        {            
            return isNewAvailable;
        }
    }
}

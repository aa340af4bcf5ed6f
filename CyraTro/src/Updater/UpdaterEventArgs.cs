using System;

namespace CyraTro.Updater
{
    public class UpdaterEventArgs : EventArgs
    {
        string TYPE;
        bool isNewAvailable;
        string mupdaterMessage;
        public UpdaterEventArgs(bool newest, string updateType)
        {
            TYPE = updateType;
            isNewAvailable = newest;
        }

        public string GetUpdateType()
        {
            return TYPE;
        }

        public UpdaterEventArgs(string message)
        {
            mupdaterMessage = message;
        }

        public string GetMessage()
        {
            return mupdaterMessage;
        }

        public bool IsNewAvailable()
        {            
            return isNewAvailable;
        }
    }
}

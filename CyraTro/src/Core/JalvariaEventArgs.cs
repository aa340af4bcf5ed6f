/*
 * Event data carrying an event type, a data map, a debug string and a validation value; each
 * instance gets its own progress report.
 */
using System;

namespace CyraTro.Core
{
    public class JalvariaEventArgs : EventArgs
    {
        public EventTypes EventType;
        public DataMapObject m_map;
        public ProgressReportClass ProgressReport;
        public string DebugString;
        public Validation m_validationValue;

        public JalvariaEventArgs()
            : base()
        {
            ProgressReport = new ProgressReportClass();
        }
    }
}

/*
 * Declares three enumerations: event kinds, firmware progress stages (erase, write, read,
 * verification), and a two-value validation result. Nothing shown here raises or consumes them.
 */
using CyraTro.Interfaces;

namespace CyraTro.Core
{
    public enum EventTypes
    {
        ET_Attached,
        ET_DeAttached,
        ET_StatusLoaded,
        ET_StatusLoadFailed,
        ET_WrConfigDone,
        ET_WrConfigFailed,
        ET_RdConfigDone,
        ET_RdConfigFailed,
        ET_FwDone,
        ET_FwFailed,
        ET_BootEntered,
        ET_ProgressReport,
        ET_Validation
    };

    public enum ProgressTypes
    {
        FW_ERASE,
        FW_WRITE,
        FW_READ,
        FW_VERIFICATION
    }

        public enum Validation
    {
        VALIDATION_FAIL,
        VALIDATION_OK
    };
}

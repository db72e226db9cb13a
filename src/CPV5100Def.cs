/*
 * Declares the shared session lock and the record that holds one reading with its two warning
 * states.
 */
using System.Threading;

namespace PV5100
{
    public static class GlobalVariable
    {
        /// <summary>
        /// Starts signaled, so the first WaitOne passes; after that, auto-reset lets one waiter
        /// through for each Set.
        /// </summary>
        public static EventWaitHandle LockSession = new EventWaitHandle(true, EventResetMode.AutoReset);
    }

    public class CMeasureData
    {
        public double V;
        public double R;
        public int VoltageWarnState;
        public int ResistanceWarnState;
    }
}

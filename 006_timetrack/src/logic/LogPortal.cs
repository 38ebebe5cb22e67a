using System;
using static time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// The portal's log (Logic.LogPortal): one line per event, tagged with the message type, the
    /// category and the source ids of Oids, written to the application log.
    /// </summary>
    public class LogPortal
    {
        private readonly Logic _logic;

        public LogPortal(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Oids.msgError lines go to the log as errors, any other type as information.
        /// </summary>
        public void WriteLine(Guid messageType, Guid category, string message, Guid source)
        {
            string line = $"{(_logic.UseCloud ? _logic.ClientId + " " : "")}[{category}] [{source}] {message}";

            if (messageType == Oids.msgError)
                Log.Error(line);
            else
                Log.Info(line);
        }
    }
}

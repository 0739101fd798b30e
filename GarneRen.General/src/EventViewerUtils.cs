/*
 * Writes an information entry with the given message to the local machine's Application event log,
 * first creating an event source when SourceExists reports none named after the log.
 */
using System.Diagnostics;

namespace GarneRen.General
{
    public static class EventViewerUtils
    {
        public static void Loguear(string Mensaje)
        {
            string LogNombre = "Application";
            string Fuente = "";

            if (!EventLog.SourceExists(LogNombre))
            {
                EventLog.CreateEventSource(LogNombre, Fuente);
            }
            EventLog eventLog = new EventLog(Fuente, ".", LogNombre);
            eventLog.WriteEntry(Mensaje, EventLogEntryType.Information);

        }

    }
}

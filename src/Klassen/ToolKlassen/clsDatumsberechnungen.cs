using System;

namespace Projektmanagement.Klassen.ToolKlassen
{
    /// <summary>
    /// Date helpers for the planning view.
    /// </summary>
    public static class clsDatumsberechnungen
    {
        /// <summary>
        /// Midnight of the Monday of the date's week. A Sunday counts as the last day of its week,
        /// so it goes back six days.
        /// </summary>
        public static DateTime GetMondayOfWeek(DateTime datum)
        {
            int tageSeitMontag = ((int)datum.DayOfWeek + 6) % 7;
            return datum.Date.AddDays(-tageSeitMontag);
        }
    }
}

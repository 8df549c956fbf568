/*
 * Wraps a holiday row. Start and Ende are cast straight to DateTime, so DBNull values throw, and
 * the label is always "Feiertag".
 */
using System;
using System.Data;

namespace Projektmanagement.Klassen
{
    public class clsFeiertag
    {
        public DateTime startDatum;
        public DateTime endDatum;
        public string bezeichnung;

        public clsFeiertag(DataRow dr)
        {
            this.startDatum = (DateTime)dr["Start"];
            this.endDatum = (DateTime)dr["Ende"];
            this.bezeichnung = "Feiertag";
        }
    }
}

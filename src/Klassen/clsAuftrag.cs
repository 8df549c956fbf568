/*
 * Holds one order taken from a data row: its ID, a composed BA number, the building project
 * address and a value. The row constructor sets the value to 0, and the empty constructor leaves
 * every field at its default.
 */
using System;

namespace Projektmanagement.Klassen
{
    public class clsAuftrag
    {
        public int id { get; set; }

        /// <summary>
        /// The row constructor builds this from Gebiet, Jahr, LfdNr and TA joined by hyphens, and
        /// pads a numeric Gebiet to three digits, so 7 becomes "007".
        /// </summary>
        public string banr { get; set; }

        public string bauvorhaben { get; set; }

        public float wert { get; set; }

        // Konstruktor leer
        public clsAuftrag()
        {
        }

        // Konstruktor gefüllt
        public clsAuftrag(System.Data.DataRow dr)
        {
            // ID
            this.id = Convert.ToInt32(dr["ID"]);
            // BA-Nr
            this.banr = String.Format("{0:000}", dr["Gebiet"]) + "-" + dr["Jahr"].ToString() + "-" + dr["LfdNr"].ToString() + "-" + dr["TA"].ToString();
            // Bauvorhaben
            this.bauvorhaben = dr["ObjektAnschrift"].ToString();
            // Wert        
            this.wert = 0;
        }
    }
}

/*
 * Represents a project leader as a schedule resource named by display name. It is built either
 * from explicit values or from a person row holding first and last name and an optional selection
 * flag.
 */
using System;
using System.Data;

namespace Projektmanagement.Klassen
{
    public class clsProjektleiter : clsListItem
    {
        public int id { get; set; }

        public string displayName { get; set; }

        public double gesamtwert { get; set; }
        public bool IsSelected { get; set; }

        #region Konstruktoren
        public clsProjektleiter(int id, string displayName, double gesamtwert)
        {
            this.id = id;
            this.displayName = displayName;
            this.gesamtwert = gesamtwert;
            ResourceName = displayName;
            IsSelected = false;
        }

        /// <summary>
        /// This constructor does not set gesamtwert. Rows of
        /// GibProjektleiterWithSelected say in IsSelected whether the leader is assigned.
        /// </summary>
        public clsProjektleiter(DataRow dr)
        {
            this.id = Convert.ToInt32(dr["ID"]);
            this.displayName = dr["Vorname"].ToString() + " " + dr["Nachname"].ToString();
            ResourceName = displayName;
            // Checking for the column first gives false for rows that lack IsSelected, instead of
            // throwing on the missing column.
            IsSelected = dr.Table.Columns.Contains("IsSelected") && Convert.ToBoolean(dr["IsSelected"]);
        }
        #endregion
    }
}

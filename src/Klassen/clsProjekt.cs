using System;
using System.Collections.ObjectModel;
using System.Data;

namespace Projektmanagement.Klassen
{
    /// <summary>
    /// A project as a row of the planning view, under one of its project leaders.
    /// </summary>
    public class clsProjekt : clsListItem
    {
        public int id { get; set; }

        public string banr { get; set; }

        public string bauvorhaben { get; set; }

        public string projektleiter { get; set; }

        public string projektleiterkrzl { get; set; }

        public double wert { get; set; }

        public ObservableCollection<clsPhase> phasen { get; set; } = new ObservableCollection<clsPhase>();

        #region Konstruktoren
        /// <summary>
        /// The row carries the order's columns, so BA-Nr and Bauvorhaben come from clsAuftrag.
        /// The resource name is the one DisplayAppointments and SetSpecialDays give the phases
        /// and slots of this row.
        /// </summary>
        public clsProjekt(DataRow dr)
        {
            clsAuftrag auftrag = new clsAuftrag(dr);
            this.id = Convert.ToInt32(dr["ProjektID"]);
            this.banr = auftrag.banr;
            this.bauvorhaben = auftrag.bauvorhaben;
            this.projektleiter = dr["Projektleiter"].ToString();
            this.projektleiterkrzl = dr["Kuerzel"].ToString();
            this.wert = Convert.ToDouble(dr["Wert"]);
            ResourceName = projektleiterkrzl + id.ToString();
        }
        #endregion
    }
}

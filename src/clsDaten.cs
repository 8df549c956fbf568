/*
 * Reads and writes the project data of the application through ADO.NET, using three connection
 * strings from the project resources. Every method is static and builds its own SqlConnection,
 * SqlCommand and, for reads, SqlDataAdapter, so no state is shared between calls and the using
 * declarations close each connection when the method ends. The loaders fill a new DataTable with a
 * bounded retry around Fill and give it a TableName before returning it. The writers run one
 * parameterized ExecuteNonQuery without retry and let any exception pass to the caller.
 * SaveZustaendigkeit finds the project through its DispoAuftragID, so SaveProjekt must already
 * have stored that order's project.
 */
namespace Projektmanagement
{
    using Projektmanagement.Klassen;
    using System.Data;
    using System.Data.SqlClient;
    using Telerik.Windows.Controls.ScheduleView;

    /// <summary>
    /// The class holds no instance state and, having no access modifier, is internal to its
    /// assembly.
    /// </summary>
    class clsDaten
    {
        /// <summary>
        /// How often the loading functions try Fill; the exception of the last try reaches the
        /// caller.
        /// </summary>
        private const int MaxVersuche = 3;

        #region Funktionen

        /// <summary>
        /// Returns the rows of the search procedure from the connDispoDB database in a table named
        /// Suchergebnis; a search without hits still returns a table, with no rows.
        /// </summary>
        public static DataTable GibSuchergebnisse(int inputJahr, int inputLfdNr, int inputTA)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connDispoDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();



            SqlCommand cmd = new SqlCommand
            {
                CommandText = "DispoTelerik2_sel_AufträgeWithSuche",
                CommandType = CommandType.StoredProcedure,
                Connection = conn
            };
            // A criterion of 0 is sent as a null parameter value instead of the number 0. With
            // inputLfdNr = 0 and the other two non-zero, only LfdNr goes out as null, while Jahr
            // and TA keep their values. The cast to object gives the conditional expression one
            // type for both null and the int.
            cmd.Parameters.AddWithValue("Jahr", inputJahr == 0 ? (object)null : inputJahr);
            cmd.Parameters.AddWithValue("LfdNr", inputLfdNr == 0 ? (object)null : inputLfdNr);
            cmd.Parameters.AddWithValue("TA", inputTA == 0 ? (object)null : inputTA);
            da.SelectCommand = cmd;

            // Fill is repeated until it completes without an exception, at most MaxVersuche
            // times; the last exception from Fill reaches the caller. An exception from conn.Open
            // is not caught here and reaches the caller. The using declaration closes the
            // connection when an exception leaves the method.
            while (connError)
            {
                conn.Open();
                // The filter increments versuch only when Fill throws. The first failure gives 1
                // and the second gives 2, both below 3, so both are caught. The third gives 3, the
                // filter is false, and that exception leaves the method.
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                // Close runs after a success and after each caught failure. SqlConnection.Open
                // throws on a connection that is already open, so without this Close the next pass
                // of the loop would fail at Open.
                conn.Close();

            }
            resultTable.TableName = "Suchergebnis";
            return resultTable;
        }

        /// <summary>
        /// Loads all employees that can be chosen as project lead from the global definitions
        /// database. It uses the same bounded retry loop as GibSuchergebnisse.
        /// </summary>
        public static DataTable GibProjektleiter()
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGlobaleDefinitionenDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            SqlCommand command = new SqlCommand
            {
                CommandText = "Projektierung_Mitarbeiter",
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            da.SelectCommand = command;

            while (connError)
            {
                conn.Open();
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                conn.Close();

            }
            // GibProjektleiterWithSelected returns its table under the same name.
            resultTable.TableName = "Projektleiter";
            return resultTable;
        }

        /// <summary>
        /// Loads employees from the global definitions database through a procedure that takes one
        /// project's ID. It uses the same retry loop and TableName as GibProjektleiter, and
        /// projektID is sent as given, including 0.
        /// </summary>
        public static DataTable GibProjektleiterWithSelected(int projektID)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGlobaleDefinitionenDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            SqlCommand command = new SqlCommand
            {
                CommandText = "Projektierung_Mitarbeiter_MitZustaendigkeit",
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@ProjektID", projektID);
            da.SelectCommand = command;

            while (connError)
            {
                conn.Open();
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                conn.Close();

            }
            resultTable.TableName = "Projektleiter";
            return resultTable;
        }

        /// <summary>
        /// Loads all projects from the Großobjekt database. It retries Fill up to MaxVersuche times.
        /// </summary>
        public static DataTable GibProjekte()
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            SqlCommand command = new SqlCommand
            {
                CommandText = "Großobjekt.dbo.sel_Projekte",
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            da.SelectCommand = command;

            while (connError)
            {
                conn.Open();
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                conn.Close();

            }
            resultTable.TableName = "Projekte";
            return resultTable;
        }

        /// <summary>
        /// Loads all Phase rows of one project through a parameterized text query on the Großobjekt
        /// database, retrying Fill up to MaxVersuche times. A projektID without phases yields a
        /// table with columns but no rows.
        /// </summary>
        public static DataTable GibPhasen(int projektID)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            SqlCommand command = new SqlCommand
            {
                CommandText = "SELECT * FROM Großobjekt.dbo.Phase WHERE ProjektID = @ProjektID",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@ProjektID", projektID);
            da.SelectCommand = command;

            while (connError)
            {
                conn.Open();
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                conn.Close();

            }
            resultTable.TableName = "Projekte";
            return resultTable;
        }

        /// <summary>
        /// Creates a project for a dispatch order. No check prevents a second project row for the
        /// same DispoAuftragID. The using declaration closes the connection also when Open or
        /// ExecuteNonQuery throws.
        /// </summary>
        public static void SaveProjekt(int dispoAuftragID)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "INSERT INTO Großobjekt.dbo.Projekt (DispoAuftragID) VALUES (@AuftragID)",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@AuftragID", dispoAuftragID);

            conn.Open();
            // The affected-row count is discarded and the new ProjektID is not read back, which is
            // why SaveZustaendigkeit finds the project again through its DispoAuftragID.
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Deletes one Projekt row by projekt.id. The statement names only the Projekt table, so
        /// whether Phase and Zustaendigkeit rows with the same ProjektID go too depends on the
        /// database. An id with no matching row deletes nothing and raises no error.
        /// </summary>
        public static void LoescheProjekt(clsProjekt projekt)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "DELETE FROM Großobjekt.dbo.Projekt WHERE ProjektID = @ProjektID",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@ProjektID", projekt.id);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Assigns a project lead to the project of an order. The ProjektID comes from a subquery
        /// on DispoAuftragID, so SaveProjekt must run first for auftrag.id; without a matching
        /// Projekt row the subquery yields NULL for ProjektID. If several Projekt rows share the
        /// DispoAuftragID, TOP(1) without ORDER BY takes one of them in no fixed order.
        /// </summary>
        public static void SaveZustaendigkeit(clsAuftrag auftrag, clsProjektleiter projektleiter)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "INSERT INTO Großobjekt.dbo.Zustaendigkeit (ProjektID, BenutzerID) VALUES ((SELECT TOP(1) ProjektID FROM Großobjekt.dbo.Projekt WHERE DispoAuftragID = @DispoAuftragID), @ProjektleiterID)",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            // SqlClient matches text-command parameters by name, so the order in which they are
            // added does not have to follow the statement.
            command.Parameters.AddWithValue("@ProjektleiterID", projektleiter.id);
            command.Parameters.AddWithValue("@DispoAuftragID", auftrag.id);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Stores a new phase. Start and End are sent as DateTime values, so the client's culture
        /// does not decide how the server reads them.
        /// </summary>
        public static void SavePhase(clsPhase phase)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "INSERT INTO Großobjekt.dbo.Phase (ProjektID, Bezeichnung, Start, Ende, ColorCode) VALUES (@ProjektID, @Bezeichnung, @Start, @Ende, @ColorCode)",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@ProjektID", phase.projektID);
            command.Parameters.AddWithValue("@Bezeichnung", phase.bezeichnung);
            command.Parameters.AddWithValue("@Start", phase.Start);
            command.Parameters.AddWithValue("@Ende", phase.End);
            command.Parameters.AddWithValue("@ColorCode", phase.colorBrush.Color.ToString());

            // The new PhaseID is not read back here, while UpdatePhase and DeletePhase select
            // their row by phase.id.
            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Writes back only the start and end of an existing phase. The label and color stay
        /// unchanged. The dates are sent as DateTime values, which the cast to datetime keeps.
        /// </summary>
        public static void UpdatePhase(clsPhase phase)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "UPDATE Großobjekt.dbo.Phase SET Start = cast(@Start as datetime), Ende = cast(@Ende as datetime) WHERE PhaseID = @PhaseID",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@Start", phase.Start);
            command.Parameters.AddWithValue("@Ende", phase.End);
            // If no row has this PhaseID, the UPDATE changes nothing. The count of 0 from
            // ExecuteNonQuery is discarded, so the caller sees no error.
            command.Parameters.AddWithValue("@PhaseID", phase.id);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Deletes one phase by phase.id. As in UpdatePhase, the affected-row count is ignored, so
        /// deleting an id that no longer exists passes without an error.
        /// </summary>
        public static void DeletePhase(clsPhase phase)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "DELETE FROM Großobjekt.dbo.Phase WHERE PhaseID = @PhaseID",
                CommandType = CommandType.Text,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@PhaseID", phase.id);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Adds a work stage (Leistungsphase) through a stored procedure. The dates are passed as
        /// DateTime values.
        /// </summary>
        public static void InsertLeistungsphase(int projektID, int phase, System.DateTime start, System.DateTime ende)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "Großobjekt.dbo.Leistungsphase_Insert",
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            // The four values reach the procedure's parameters by name. Nothing here checks the
            // phase number or that start comes before ende, so any such check happens in the
            // procedure.
            command.Parameters.AddWithValue("@ProjektID", projektID);
            command.Parameters.AddWithValue("@Phase", phase);
            command.Parameters.AddWithValue("@Start", start);
            command.Parameters.AddWithValue("@Ende", ende);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        public static void UpdateLeistungsphase(int leistungsphaseID, int phase, System.DateTime start, System.DateTime ende)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGroßobjektDB);
            SqlCommand command = new SqlCommand
            {
                CommandText = "Großobjekt.dbo.Leistungsphase_Update",               
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            command.Parameters.AddWithValue("@LeistungsphaseID", leistungsphaseID);
            command.Parameters.AddWithValue("@Start", start);
            command.Parameters.AddWithValue("@Ende", ende);

            conn.Open();
            command.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Loads the public holidays between start and ende. Whether both ends are included depends
        /// on the procedure. It retries Fill up to MaxVersuche times.
        /// </summary>
        public static DataTable LadeFeiertage(System.DateTime start, System.DateTime ende)
        {
            using SqlConnection conn = new SqlConnection(Properties.Resources.connGlobaleDefinitionenDB);
            bool connError = true;
            int versuch = 0;
            DataTable resultTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();

            SqlCommand command = new SqlCommand
            {
                CommandText = "GlobaleDefinitionen.dbo.Feiertage_in_Zeitraum",
                CommandType = CommandType.StoredProcedure,
                Connection = conn,
            };
            // Any time of day in start and ende is sent along with the date, and the procedure
            // decides how to treat it.
            command.Parameters.AddWithValue("@StartDatum", start);
            command.Parameters.AddWithValue("@EndDatum", ende);
            da.SelectCommand = command;

            while (connError)
            {
                conn.Open();
                try
                {
                    da.Fill(resultTable);
                    connError = false;
                }
                catch (System.Exception) when (++versuch < MaxVersuche)
                {
                    connError = true;
                }
                conn.Close();

            }
            resultTable.TableName = "Projekte";
            return resultTable;
        }
        #endregion
    }
}

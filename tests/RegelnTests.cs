/*
 * Checks the planning rules with xUnit. The rules are: snapping a resized slot edge to midnight,
 * shifting dropped Gantt task dates by the noon cut-off, finding the Monday of a week, and
 * building order, project and project-leader objects from a DataRow. The nested subclasses exist
 * only to reach the protected Resize and Drop methods, which the tests call with a hand-built
 * state.
 */
using System;
using System.Data;
using Projektmanagement.Klassen;
using Projektmanagement.Klassen.ToolKlassen;
using Projektmanagement.ToolKlassen;
using Telerik.Windows.Controls.Scheduling;
using Xunit;

namespace Projektmanagement.Tests
{
    public class RegelnTests
    {
        /// <summary>
        /// Exposes the protected Resize so the test can pass a state directly, without a schedule
        /// view.
        /// </summary>
        private class SnappingResize : clsSnappingSchedulingResizeBehavior
        {
            public void Run(SchedulingResizeState state) => Resize(state);
        }

        private class DragDrop : clsCustomDragDropBehavior
        {
            public void Run(SchedulingDragDropState state) => Drop(state);
        }

        /// <summary>
        /// The cases are traced as follows. A start edge at 11:59 falls back to midnight of the
        /// same day. An end edge at 12:00 or later moves to the next midnight, across a month end
        /// (04-30 gives 05-01) and a year end (12-31 gives 2027-01-01).
        /// </summary>
        [Theory]
        [InlineData(false, "2026-03-03 11:59", "2026-03-03")]
        [InlineData(true, "2026-03-03 12:00", "2026-03-04")]
        [InlineData(true, "2026-04-30 18:00", "2026-05-01")]
        [InlineData(true, "2026-12-31 12:00", "2027-01-01")]
        public void ResizeSnapsTheMovedEdgeToMidnight(bool fromEnd, string edge, string expected)
        {
            var other = new DateTime(2026, 1, 1, 9, 30, 0);
            // fromEnd picks which edge is the one under test. The other edge is fixed at 09:30 and
            // must come back unchanged.
            var slot = fromEnd ? new DateRange(other, DateTime.Parse(edge)) : new DateRange(DateTime.Parse(edge), other);

            new SnappingResize().Run(new SchedulingResizeState { IsResizeFromEnd = fromEnd, DestinationSlot = slot });

            Assert.Equal(DateTime.Parse(expected), fromEnd ? slot.End : slot.Start);
            Assert.Equal(other, fromEnd ? slot.Start : slot.End);
        }

        /// <summary>
        /// Both task dates follow the same rule. At 11:00 the dates keep their day at midnight. At
        /// 14:00 both dates move to the next day, so the three-day span is kept.
        /// </summary>
        [Theory]
        [InlineData("2026-03-03 11:00", "2026-03-05 11:00", "2026-03-03", "2026-03-05")]
        [InlineData("2026-03-03 14:00", "2026-03-05 14:00", "2026-03-04", "2026-03-06")]
        public void DropKeepsTheDayBeforeNoonAndMovesToTheNextFromNoon(string start, string end, string expectedStart, string expectedEnd)
        {
            var task = new clsCustomGanttTask();

            new DragDrop().Run(new SchedulingDragDropState { DraggedItem = task, DestinationSlot = new DateRange(DateTime.Parse(start), DateTime.Parse(end)) });

            Assert.Equal(DateTime.Parse(expectedStart), task.Start);
            Assert.Equal(DateTime.Parse(expectedEnd), task.End);
        }

        [Fact]
        public void MondayOfWeekCountsSundayAsLastDay()
        {
            // 2026-12-13 is a Sunday. The expected Monday is the one six days before, not the one
            // after, and the 15:00 time is dropped.
            Assert.Equal(new DateTime(2026, 12, 7), clsDatumsberechnungen.GetMondayOfWeek(new DateTime(2026, 12, 13, 15, 0, 0)));
        }

        /// <summary>
        /// The values in Rows.Add follow the column order: ID 17, Gebiet 7, Jahr 21, LfdNr 12345,
        /// TA 0, ProjektID 3, then the three texts, then Wert. The tests below read from this one
        /// row.
        /// </summary>
        private static DataRow AuftragsZeile()
        {
            var table = new DataTable();
            foreach (var spalte in new[] { "ID", "Gebiet", "Jahr", "LfdNr", "TA", "ProjektID" })
            {
                table.Columns.Add(spalte, typeof(int));
            }
            foreach (var spalte in new[] { "ObjektAnschrift", "Projektleiter", "Kuerzel" })
            {
                table.Columns.Add(spalte);
            }
            table.Columns.Add("Wert", typeof(decimal));
            return table.Rows.Add(17, 7, 21, 12345, 0, 3, "Musterstraße 1, Musterhausen", "Max Mustermann", "MM", 1500.5m);
        }

        [Fact]
        public void AuftragBuildsTheBaNrWithThreeDigitArea()
        {
            var auftrag = new clsAuftrag(AuftragsZeile());

            // The BA number joins Gebiet padded to three digits, Jahr, LfdNr and TA with hyphens:
            // 7 gives 007, so the result is 007-21-12345-0.
            Assert.Equal("007-21-12345-0", auftrag.banr);
            Assert.Equal(17, auftrag.id);
        }

        [Fact]
        public void ProjektRowIsNamedByLeaderShortNameAndProjectId()
        {
            var projekt = new clsProjekt(AuftragsZeile());

            Assert.Equal(3, projekt.id);
            Assert.Equal("007-21-12345-0", projekt.banr);
            // The resource name is the Kuerzel column (MM) followed by ProjektID (3). The decimal
            // Wert 1500.5 is expected back as the double 1500.5.
            Assert.Equal("MM3", projekt.ResourceName);
            Assert.Equal(1500.5, projekt.wert);
        }

        [Fact]
        public void ProjektleiterFromRowIsNamedAndSelectedOnlyWhereTheRowSaysSo()
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Vorname");
            table.Columns.Add("Nachname");
            // Without an IsSelected column, the leader is not selected. The name is first and last
            // name joined by a space.
            var ohneSpalte = table.Rows.Add(4, "Erika", "Muster");
            Assert.False(new clsProjektleiter(ohneSpalte).IsSelected);
            Assert.Equal("Erika Muster", new clsProjektleiter(ohneSpalte).ResourceName);

            // Adding the column after the first row gives that row DBNull in it. Only the rows
            // added afterwards carry true or false.
            table.Columns.Add("IsSelected", typeof(bool));
            Assert.True(new clsProjektleiter(table.Rows.Add(5, "Max", "Muster", true)).IsSelected);
            Assert.False(new clsProjektleiter(table.Rows.Add(6, "Moritz", "Muster", false)).IsSelected);
        }
    }
}

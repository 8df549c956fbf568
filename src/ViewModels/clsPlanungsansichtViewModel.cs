using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Projektmanagement.Klassen;
using Projektmanagement.Klassen.ToolKlassen;
using System.Windows.Controls;
using System.Windows;

namespace Projektmanagement.ViewModels
{
    public class clsPlanungsansichtViewModel : INotifyPropertyChanged
    {
        clsMainWindowViewModel MainWindowViewModel;

        public DispatcherTimer dispatcherTimer { get; set; }
        public DateTime StartDate { get; set; }       

        public string PeriodStartString { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public DateTime VisiblePeriodStart { get; set; }
        public DateTime VisiblePeriodEnd { get; set; }        

        public ObservableCollection<clsProjekt> Projekte { get; set; }
        public ObservableCollection<Appointment> Appointments { get; set; }
        public Appointment SelectedAppointment { get; set; }
        public ObservableCollection<Category> Categories { get; set; }
        public ObservableCollection<GroupDescription> GroupDescriptions { get; set; }
        public ResourceTypeCollection ResourceTypeCollection { get; set; }
        public ObservableCollection<Slot> NonWorkingHours { get; set; }

        /// <summary>
        /// Starting with an empty handler means raising PropertyChanged never meets a null
        /// delegate.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = new PropertyChangedEventHandler((sender, e) => { });

        public clsPlanungsansichtViewModel() //Konstruktor
        {
            // The view starts on the Monday of the current week.
            StartDate = clsDatumsberechnungen.GetMondayOfWeek(DateTime.Now);

            // Projekte must be filled before DisplayAppointments and SetSpecialDays, because both
            // iterate over it.
            Projekte = GibProjekte();
            DisplayAppointments();

            SetSpecialDays();
        }

        public void DisplayAppointments()
        {            
            GroupDescriptions = new ObservableCollection<GroupDescription>(); // Sets the resource types to group the appointments
            GroupDescriptions.Add(new ResourceGroupDescription { ResourceType = "Projekte" });
            Appointments = new ObservableCollection<Appointment>();
            ResourceTypeCollection = new ResourceTypeCollection();
            ResourceType resType = new ResourceType("Projekte");

            string currentManager = "";
            int pLPrioID = 0;

            // A leader row is only added when the leader differs from the previous project, so
            // Projekte must be ordered by project leader. Otherwise the same leader gets several
            // rows and IDs.
            foreach (clsProjekt proj in Projekte)
            {
                if (currentManager != proj.projektleiter)
                {
                    // pLPrioID counts leaders in the order they first appear: 0, 1, 2 and so on.
                    resType.Resources.Add(new clsProjektleiter(pLPrioID, proj.projektleiter, GibProjektleiterGesamtsumme(proj.projektleiter)));
                    currentManager = proj.projektleiter;
                    pLPrioID++;
                }
                resType.Resources.Add(proj);                               
                
                foreach (clsPhase phase in proj.phasen)
                {                    
                    // The name built from leader abbreviation and project id puts the phase in
                    // that project's row. SetSpecialDays builds the same name, so both must stay
                    // the same.
                    Resource resource = new Resource { ResourceType = "Projekte", ResourceName = proj.projektleiterkrzl + proj.id.ToString() };
                    phase.Resources.Add(resource);
                    Appointments.Add(phase);
                }
            }

            ResourceTypeCollection.Add(resType);
        } //Befüllt die Terminplanung mit den erwünschten Informationen

        /// <summary>
        /// Returns 0 when no project has this leader. With two projects of one leader worth 12345
        /// and 111111 the total is 123456.
        /// </summary>
        public double GibProjektleiterGesamtsumme(string projektleiter)
        {
            double summe = 0;

            foreach (clsProjekt p in Projekte)
            {
                // Leaders are matched by exact, case-sensitive name.
                if (p.projektleiter == projektleiter)
                {
                    summe += p.wert;
                }
            }
            return summe;
        } //Ermittelt die Summe aller Honorare des Projektleiters

        public void SetSpecialDays()
        {
            // Specifies which hours are not considered working time / https://docs.telerik.com/devtools/wpf/controls/radscheduleview/appointments/nonworking-time
            NonWorkingHours = new ObservableCollection<Slot>();

            string currentPL = "";

            foreach(clsProjekt proj in Projekte)
            {
                // Only the time span from midnight to midnight, one full day, matters here. The
                // recurrence repeats it on every weekend day from the start date onward.
                DateTime unwrking = new DateTime(2010, 1, 1, 0, 0, 0);
                DateTime wrking = new DateTime(2010, 1, 1, 0, 0, 0);
                // The pattern repeats weekly with interval 1 on Saturdays and Sundays and has no
                // end, so every weekend is marked as non-working.
                Slot unworking = new Slot(wrking, unwrking.AddDays(1)) { RecurrencePattern = new RecurrencePattern(null, RecurrenceDays.WeekendDays, RecurrenceFrequency.Weekly, 1, null, null) };                
                // The resource name must match the one given to the phases in DisplayAppointments
                // so the slot lands in the same row.
                unworking.Resources.Add(new Resource { ResourceType = "Projekte", ResourceName = proj.projektleiterkrzl + proj.id.ToString() }); //Diese Phase gehört zum Projekt X
                NonWorkingHours.Add(unworking);

                if (currentPL != proj.projektleiter)
                {
                    currentPL = proj.projektleiter;
                    // A leader's own row has no project id in its name, only the leader's name, and
                    // gets a slot of its own.
                    unworking = new Slot(wrking, unwrking.AddDays(1)) { RecurrencePattern = new RecurrencePattern(null, RecurrenceDays.WeekendDays, RecurrenceFrequency.Weekly, 1, null, null) };
                    unworking.Resources.Add(new Resource { ResourceType = "Projekte", ResourceName = proj.projektleiter }); //Diese Phase gehört nicht mehr zu einem Projekt, sondern zum Projektleiter
                    NonWorkingHours.Add(unworking);
                }
            }                        
        }

        public void ProjektsichtOeffnen(clsProjekt proj)
        {
            Projektansicht projektansicht = new Projektansicht(proj);
            projektansicht.Show();
            projektansicht.Focus();
            projektansicht.BringToFront();
            // Closing the detail window triggers a refresh, so changes made there are loaded
            // again.
            projektansicht.Closed += AktualisierenEvent;
        } //Öffnet die Projektansicht für das ausgewählte Projekt

        public void AktualisierenEvent(object sender, WindowClosedEventArgs e)
        {
            DatenAktualisieren();
        } //Aktualisiert die Daten der Datenbank und der Planungsansicht

        public void DatenAktualisieren()
        {
            // The view goes back to the Monday of the current week on every refresh.
            StartDate = clsDatumsberechnungen.GetMondayOfWeek(DateTime.Now);
            Projekte = GibProjekte();
            // The rows and slots are rebuilt from the new projects on the UI thread, which owns
            // the bound collections; the background refresh runs on a worker thread.
            Application.Current.Dispatcher.Invoke(() => { DisplayAppointments(); SetSpecialDays(); });
        } //Aktualisiert die Daten der Datenbank und der Planungsansicht

        public ObservableCollection<clsProjekt> GibProjekte()
        {
            ObservableCollection<clsProjekt> projekte = new ObservableCollection<clsProjekt>();

            // The rows come ordered by project leader, as DisplayAppointments needs; a project
            // with several leaders comes once under each of them.
            foreach (System.Data.DataRow row in clsDaten.GibProjekte().Rows)
            {
                clsProjekt projekt = new clsProjekt(row);
                foreach (System.Data.DataRow phasenRow in clsDaten.GibPhasen(projekt.id).Rows)
                {
                    projekt.phasen.Add(new clsPhase(projekt.id, phasenRow));
                }
                projekte.Add(projekt);
            }

            return projekte;
        } //Lädt die Projekte mit ihren Phasen aus der Datenbank und gibt sie zurück
    }
}

/*
 * Drives the main window. It builds the navigation menu with the planning view, offers commands to
 * refresh and to open the settings and new-project windows, and keeps the window position and size
 * in the user settings. Refreshes run on a single BackgroundWorker that asks the selected view's
 * model to reload its data. Aktualisieren starts a run, the completion handler ends it, and
 * RunningProceduresCount, which IsBusy reads, counts the runs in between. A refresh starts on
 * construction, on each change of the selected menu item and on each timer tick except on Sundays.
 */
using Projektmanagement.Klassen;
using Projektmanagement.ToolKlassen;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;

namespace Projektmanagement.ViewModels
{
    public class clsMainWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Owner of the dialogs that the commands open.
        /// </summary>
        public MainWindow MainWindow;
        /// <summary>
        /// Starts with an empty handler that no subscriber can remove, so raising the event needs
        /// no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };
        /// <summary>
        /// The only worker for all refreshes; it also serves as the lock object in Aktualisieren,
        /// the completion handler and the timer tick.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
        /// </summary>
        public System.Timers.Timer timerAutomatisierung = new System.Timers.Timer();
        /// <summary>
        /// Interval in milliseconds: 20000 gives a refresh every 20 seconds.
        /// </summary>
        public int automatisierung = 20000;
        /// <summary>
        /// Stays false while the constructor selects the first menu item, so that assignment does
        /// not start a refresh of its own; the constructor starts one explicitly afterwards.
        /// </summary>
        private bool Initialized = false;
        private ObservableCollection<clsNavigationViewItems> _navigationViewItems;
        /// <summary>
        /// Backing field of RunningProceduresCount; writing to it directly skips the notifications.
        /// </summary>
        public int mRunningProceduresCount;
        public clsNavigationViewItems mselNavigationViewItem;

        private ICommand _AktualisierenCommand;
        private ICommand _EinstellungenÖffnenCommand;
        private ICommand _ProjektAnlegenÖffnenCommand;

        private Token token;

        /// <summary>
        /// Order matters here: the worker handlers are attached before the first refresh, and
        /// Initialized is set only after the menu item has been selected.
        /// </summary>
        public clsMainWindowViewModel(MainWindow mainWindow, bool sekundär)
        {
            worker.DoWork += new DoWorkEventHandler(BackgroundWorkerAktualisierenWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerAktualisierenCompleted);

            RunningProceduresCount = 0;

            AktualisierenCommand = new clsRelayCommand(Aktualisieren);
            EinstellungenÖffnenCommand = new clsRelayCommand(EinstellungenÖffnen);
            ProjektAnlegenÖffnenCommand = new clsRelayCommand(ProjektAnlegenÖffnen);

            this.MainWindow = mainWindow;
            navigationViewItems = new ObservableCollection<clsNavigationViewItems>();
            //Navigationsmenü
            clsNavigationViewItems planungsansichtMenuItem = new clsNavigationViewItems
            {
                Header = "Planungsansicht",
                Tooltip = "Planungsansicht der Projekte im zeitlichen Verlauf",
                IconName = "Calendar",
                Content = new ucPlanungsansicht(this)
            };
            navigationViewItems.Add(planungsansichtMenuItem);
            // Selecting the planning view makes its content the one the worker reloads.
            selNavigationViewItem = planungsansichtMenuItem;

            Initialized = true;

            // Runs the first load; the timer is started only after this.
            Aktualisieren();

            // Timer, der regelmäßig alle Daten aktualisiert
            timerAutomatisierung.Interval = automatisierung;
            // The handler runs on a pool thread and can overlap with UI-thread calls to
            // Aktualisieren; both go through the worker lock.
            timerAutomatisierung.Elapsed += new System.Timers.ElapsedEventHandler(timerAutomatisierung_Tick);
            timerAutomatisierung.Start();
        }

        #region Properties
        public ObservableCollection<clsNavigationViewItems> navigationViewItems
        {
            get { return _navigationViewItems; }
            set
            {
                if (Equals(_navigationViewItems, value)) return;
                _navigationViewItems = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// True while at least one started refresh has not completed; it has no setter and is
        /// announced through the setter of RunningProceduresCount.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (RunningProceduresCount == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        public int RunningProceduresCount
        {
            get
            {
                return mRunningProceduresCount;
            }
            set
            {
                if (value != mRunningProceduresCount)
                {
                    mRunningProceduresCount = value;
                    // IsBusy is notified first, then RunningProceduresCount twice, once through
                    // the helper and once directly.
                    NotifyPropertyChanged("IsBusy");
                    NotifyPropertyChanged("RunningProceduresCount");
                    PropertyChanged(this, new PropertyChangedEventArgs("RunningProceduresCount"));
                }
            }
        }
        /// <summary>
        /// Position and size live in the user settings, so bindings write straight to
        /// Properties.Settings.Default with no backing field.
        /// </summary>
        public double Top
        {
            get { return Properties.Settings.Default.MainTop; }
            set
            {
                // Comparing with the getter skips the write when a binding sends back the value it
                // already has.
                if (Top == value) return;
                Properties.Settings.Default.MainTop = value;
                NotifyPropertyChanged();
            }
        }
        public double Left
        {
            get { return Properties.Settings.Default.MainLeft; }
            set
            {
                if (Left == value) return;
                Properties.Settings.Default.MainLeft = value;
                NotifyPropertyChanged();
            }
        }
        public double Width
        {
            get { return Properties.Settings.Default.MainWidth; }
            set
            {
                if (Width == value) return;
                Properties.Settings.Default.MainWidth = value;
                NotifyPropertyChanged();
            }
        }
        public double Height
        {
            get { return Properties.Settings.Default.MainHeight; }
            set
            {
                if (Height == value) return;
                Properties.Settings.Default.MainHeight = value;
                NotifyPropertyChanged();
            }
        }
        public clsNavigationViewItems selNavigationViewItem
        {
            get
            {
                return mselNavigationViewItem;
            }
            set
            {
                // Uses reference comparison, so only a different item object counts as a change.
                if (!ReferenceEquals(mselNavigationViewItem, value))
                {
                    mselNavigationViewItem = value;
                    NotifyPropertyChanged();
                    // After construction, choosing another menu item refreshes the newly chosen
                    // view at once.
                    if (Initialized)
                    {
                        Aktualisieren();
                    }
                }
            }
        }

        // ButtonCommands
        public ICommand AktualisierenCommand
        {
            get { return _AktualisierenCommand; }
            set
            {
                if (Equals(_AktualisierenCommand, value)) return;
                _AktualisierenCommand = value;
                NotifyPropertyChanged();
            }
        }
        public ICommand EinstellungenÖffnenCommand
        {
            get { return _EinstellungenÖffnenCommand; }
            set
            {
                if (Equals(_EinstellungenÖffnenCommand, value)) return;
                _EinstellungenÖffnenCommand = value;
                NotifyPropertyChanged();
            }
        }
        public ICommand ProjektAnlegenÖffnenCommand
        {
            get { return _ProjektAnlegenÖffnenCommand; }
            set
            {
                if (Equals(_ProjektAnlegenÖffnenCommand, value)) return;
                _ProjektAnlegenÖffnenCommand = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Does nothing if the worker is still running, so overlapping calls are dropped rather
        /// than queued, and the counter is raised only for runs that actually start. The lock
        /// keeps the timer thread and the UI thread from both passing the busy check.
        /// </summary>
        public void Aktualisieren()
        {
            lock (worker)
            {
                if (!worker.IsBusy)
                {
                    // Incremented before RunWorkerAsync, so IsBusy is already true when the work
                    // begins.
                    RunningProceduresCount += 1;
                    worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Opens the settings window modeless and owned by the main window; each call opens a new
        /// window.
        /// </summary>
        public void EinstellungenÖffnen()
        {
            Einstellungen einstellungen = new Einstellungen() { Owner = MainWindow };
            einstellungen.Show();
            einstellungen.Focus();
            einstellungen.BringToFront();
        }
        /// <summary>
        /// Passes this view model to the new-project window so it can reach it; this window is also
        /// modeless, with a new one for each call.
        /// </summary>
        public void ProjektAnlegenÖffnen()
        {
            ProjektAnlegen projektAnlegen = new ProjektAnlegen(this) { Owner = MainWindow };
            projektAnlegen.Show();
            projektAnlegen.Focus();
            projektAnlegen.BringToFront();
        }
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so property setters can call this
        /// without an argument.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Backgroundworker
        /// <summary>
        /// Runs on the worker thread. Only the planning view has a model to reload, so any other
        /// selected content does nothing. An exception thrown here reaches the completion handler
        /// as e.Error.
        /// </summary>
        private void BackgroundWorkerAktualisierenWork(object sender, DoWorkEventArgs e)
        {
            if (selNavigationViewItem.Content is ucPlanungsansicht planungsansicht)
            {
                planungsansicht.planungsansichtViewModel.DatenAktualisieren();
            }
        }
        /// <summary>
        /// Called once after each completed run, including one that threw, and undoes the increment
        /// made in Aktualisieren. A run that threw shows its error.
        /// </summary>
        private void BackgroundWorkerAktualisierenCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The decrement uses the same lock as the increment and the reset in the timer tick.
            lock (worker)
            {
                RunningProceduresCount -= 1;
            }
            if (e.Error != null)
            {
                System.Windows.MessageBox.Show(e.Error.Message);
            }
        }
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread every 20 seconds and does nothing when the current day is
        /// Sunday.
        /// </summary>
        public void timerAutomatisierung_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (DateTime.Today.DayOfWeek != DayOfWeek.Sunday)
            {
                // Clears a counter left over from earlier runs, but only while no run is going, so
                // the completion of a running refresh cannot take it below 0.
                lock (worker)
                {
                    if (!worker.IsBusy)
                    {
                        RunningProceduresCount = 0;
                    }
                    // Called while the lock is held; the lock is re-entrant for the same thread,
                    // so the lock on the worker inside Aktualisieren does not block.
                    Aktualisieren();
                }
            }
        }
    }
}

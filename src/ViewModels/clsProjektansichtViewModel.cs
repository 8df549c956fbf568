/*
 * Backs a project dialog that shows the project's phases as bars on a Gantt chart. Phases are
 * loaded from clsDaten, and each one is paired with a clsCustomGanttTask through
 * phase.ganttViewTask, so Phasen and Tasks stay parallel and the chart edits dates on the task
 * objects. AddPhase appends a new pair built from a template in AuswahlPhasen. Saving copies each
 * task's dates back onto its phase and writes it through clsDaten. Every command ends by invoking
 * CloseAction, so the view must assign it before any command runs.
 */
using PropertyChanged;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;

using System.Collections.Concurrent;
using Telerik.Windows.Controls;
using Projektmanagement.Klassen;
using Telerik.Windows.Controls.Scheduling;
using System.Windows.Input;
using System.Windows.Media;

namespace Projektmanagement.ViewModels
{
    public class clsProjektansichtViewModel : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Initialised with an empty delegate so the event can be raised without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        clsMainWindowViewModel MainWindowViewModel;
        private clsProjekt projekt;
        
        private BackgroundWorker workerReklamationenAktualisieren = new BackgroundWorker();
        private BackgroundWorker workerKWsAktualisieren = new BackgroundWorker();

        public Boolean Initialized = false;

        #endregion

        #region Constructor

        public clsProjektansichtViewModel(clsProjekt projekt)
        {
            this.projekt = projekt;
            // Example: a project with banr "123" and bauvorhaben "Neubau" gets the header
            // "Projektansicht | 123 | Neubau".
            this.HeaderText = "Projektansicht | " + projekt.banr + " | " + projekt.bauvorhaben;
            var today = DateTime.Now;
            // The range starts at midnight today, but the end keeps the current time of day. At
            // 14:30 the chart shows from today 00:00 to 14:30 on the same date next year.
            this.VisibleRange = new DateRange(today.Date, today.AddYears(1));

            // LadePhasen reads projekt.id, so it must run after the field is assigned above.
            LadePhasen();

            // Save uses DelegateCommand because SaveAndCloseDialog takes an object parameter; the
            // other handlers take none and use clsRelayCommand.
            SaveAndCloseCommand = new DelegateCommand(SaveAndCloseDialog);
            CancelAndCloseCommand = new clsRelayCommand(CancelAndCloseDialog);
            AddPhaseCommand = new clsRelayCommand(AddPhase);
            LoescheProjektCommand = new clsRelayCommand(LoescheProjekt);

            // These entries are templates, not stored phases. Each sets only a name and a colour,
            // and AddPhase copies both onto a new phase. Several share a colour, for example
            // Montage and Demontage.
            AuswahlPhasen = new ObservableCollection<clsPhase>();

            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Aufmaß", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#470050")) });

            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Projektierungsphase", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#c880ff")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "AV/Produktion", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffdf80")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Materialbestellung/Anlieferung", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#80a8ff")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Montage", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fc923a")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Demontage", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fc923a")) });
            
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Abnahme", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#6fba4c")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Freigabe des Architekten", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5c5c5c")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Erstellung Auftragsbestätigung", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#c880ff")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Endtermin", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#6fba4c")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Ladetag", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5c5c5c")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Endreinigung", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5c5c5c")) });
            AuswahlPhasen.Add(new clsPhase() { bezeichnung = "Abholtermin", colorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5c5c5c")) });


            // The list comes from a query that is given the project id, so which project leaders
            // belong to this project is decided in clsDaten.
            ProjektleiterListe = GibProjektleiter();
        }

        #endregion

        #region ViewModel Properties

        public Action CloseAction { get; set; }
        public String HeaderText { get; set; }
        public ObservableCollection<clsCustomGanttTask> Tasks { get; set; }
        public ObservableCollection<clsPhase> Phasen { get; set; }

        public DateRange VisibleRange { get; set; }

        public ObservableCollection<clsPhase> AuswahlPhasen { get; set; }
        public clsPhase SelectedPhase { get; set; }

        public ObservableCollection<clsProjektleiter> ProjektleiterListe { get; set; }
        public ObservableCollection<clsProjektleiter> SelProjektleiter { get; set; }

        public ICommand SaveAndCloseCommand { get; set; }
        public ICommand CancelAndCloseCommand { get; set; }
        public ICommand AddPhaseCommand { get; set; }
        public ICommand LoescheProjektCommand { get; set; }
        
        #endregion

        #region Methods

        /// <summary>
        /// Replaces both Tasks and Phasen with new collections on every call. Any unsaved phases or
        /// chart edits held in the old collections are dropped.
        /// </summary>
        public void LadePhasen()
        {
            Tasks = new ObservableCollection<clsCustomGanttTask>();
            Phasen = GibPhasen(projekt.id);
            foreach (var phase in Phasen)
            {
                var task = new clsCustomGanttTask()
                {
                    Start = phase.startDatum,
                    End = phase.endDatum,
                    Title = phase.bezeichnung,
                    Background = phase.colorBrush,
                    Foreground = new SolidColorBrush(Colors.White)
                };

                // SaveAndCloseDialog and AddPhase read dates through this link, so every phase in
                // Phasen needs its task set before either of them runs.
                phase.ganttViewTask = task;

                Tasks.Add(task);
            }
        }

        public void AddPhase()
        {
            if (SelectedPhase == null)
            {
                return;
            }

            // The new phase starts where the latest Gantt bar ends, so it is appended after the
            // chart's last bar; with no phases it starts now. ganttViewTask.End reflects drags on
            // the chart.
            var letztesDatum = Phasen.Count > 0 ? Phasen.OrderByDescending(x => x.ganttViewTask.End).First().ganttViewTask.End : System.DateTime.Now;
            
            // The new phase gets no id, so SaveAndCloseDialog treats it as new and calls SavePhase
            // instead of UpdatePhase; it belongs to this window's project.
            var neuePhase = new Klassen.clsPhase()
            {
                projektID = projekt.id,
                bezeichnung = SelectedPhase.bezeichnung,
                startDatum = letztesDatum,
                endDatum = letztesDatum.AddDays(1),
                colorBrush = SelectedPhase.colorBrush
            };
            Phasen.Add(neuePhase);

            var task = new clsCustomGanttTask()
            {
                Start = letztesDatum,
                End = letztesDatum.AddDays(1),
                Title = neuePhase.bezeichnung,
                Background = neuePhase.colorBrush
            };

            neuePhase.ganttViewTask = task;

            Tasks.Add(task);
            // Clearing the selection makes the next AddPhase call return early until a template is
            // picked again.
            SelectedPhase = null;
        }

        /// <summary>
        /// Caps the result at the first 20 rows, in the order the data table returns them. The
        /// counter still advances for later rows, which are skipped. Example: 25 rows give 20
        /// phases, and phases 21 to 25 do not appear on the chart.
        /// </summary>
        public ObservableCollection<clsPhase> GibPhasen(int projektID)
        {

            ObservableCollection<clsPhase> phasen = new ObservableCollection<clsPhase>();

            int i = 0;

            foreach (DataRow row in clsDaten.GibPhasen(projektID).Rows)
            {
                i += 1;
                if (i <= 20)
                {
                    phasen.Add(new clsPhase(projektID, row));
                }
            }

            return phasen;
        }


        /// <summary>
        /// Builds one clsProjektleiter per returned row, with no filtering or limit in this method.
        /// </summary>
        public ObservableCollection<clsProjektleiter> GibProjektleiter()
        {

            ObservableCollection<clsProjektleiter> projektleiter = new ObservableCollection<clsProjektleiter>();

            foreach (DataRow row in clsDaten.GibProjektleiterWithSelected(projekt.id).Rows)
            {
                projektleiter.Add(new clsProjektleiter(row));
            }

            return projektleiter;
        }

        /// <summary>
        /// Deletes the project through clsDaten and then closes the dialog. The delete happens as
        /// soon as the command runs.
        /// </summary>
        public void LoescheProjekt()
        {
            clsDaten.LoescheProjekt(projekt);
            CloseAction();
        }

        #endregion

        #region Events

        /// <summary>
        /// Lowers the main window's running-procedure counter by one when the worker reports
        /// completion.
        /// </summary>
        private void BackgroundWorkerReklamationenAktualisierenCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MainWindowViewModel.RunningProceduresCount -= 1;
        }

        #endregion

        #region DialogCommands

        /// <summary>
        /// Saves every phase in the list, changed or not, with the dates its Gantt task holds. An
        /// id above zero means the phase already exists in the database; zero or less means it
        /// was added in this dialog.
        /// </summary>
        private void SaveAndCloseDialog(object obj)
        {
            foreach (var phase in Phasen)
            {
                // The Gantt task holds the authoritative dates because chart drags change only the
                // task. Copying them here means moved bars are saved with their new positions.
                phase.Start = phase.ganttViewTask.Start;
                phase.End = phase.ganttViewTask.End;
                if(phase.id > 0 )
                {
                    clsDaten.UpdatePhase(phase);
                }
                else
                {
                    clsDaten.SavePhase(phase);
                }
            }
            
            // Closes only after every phase has been written. If a clsDaten call throws, the loop
            // stops and the dialog stays open.
            CloseAction();
        }

        private void CancelAndCloseDialog()
        {
            // Closes without writing anything. Chart edits and phases added in this session are
            // not stored, and reopening the project loads them from the database again.
            CloseAction();
        }

        #endregion
    }
}

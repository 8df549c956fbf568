/*
 * Backs a dialog that creates a project from a searched order and assigns one or more project
 * leaders to it. The constructor loads the leader list, wires the commands and hooks both the
 * selected-order property and the selected-leader collection to InputChange. InputChange keeps the
 * OK button enabled only while an order is chosen and at least one leader is selected. Saving
 * writes the project, then one assignment per selected leader, then calls CloseAction, which the
 * view has to supply before either close command runs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Projektmanagement.Klassen;

namespace Projektmanagement.ViewModels
{
    /// <summary>
    /// Implements INotifyPropertyChanged with its own event and OnPropertyChanged instead of
    /// deriving from clsBaseViewModel.
    /// </summary>
    public class clsProjektAnlegenViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<clsAuftrag> _Suchergebnisse;
        private clsAuftrag _selSuchergebnis;
        private ObservableCollection<clsProjektleiter> _ProjektleiterListe;
        private ObservableCollection<clsProjektleiter> _SelProjektleiter;
        private int _InputJahr;
        private int _InputLfdNr;
        private int _InputTA;
        private bool _OKButtonEnabled;
        private bool _SearchButtonEnabled;

        private Action _CloseAction;

        private ICommand _AuswahlChange;
        private ICommand _SearchCommand;
        private ICommand _SaveAndCloseCommand;
        private ICommand _CancelAndCloseCommand;

        private clsMainWindowViewModel MainWindowViewModel;
        private BackgroundWorker workerReklamationenAktualisieren = new BackgroundWorker();
        private BackgroundWorker workerKWsAktualisieren = new BackgroundWorker();
        private Token token;
        public bool Initialized = false;

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public clsProjektAnlegenViewModel()
        {
            SearchButtonEnabled = true;
            OKButtonEnabled = false;
            // The collection must exist before the CollectionChanged handler below is attached to
            // it.
            SelProjektleiter = new ObservableCollection<clsProjektleiter>();

            AuswahlChange = new clsRelayCommand(SelectionChange);
            SearchCommand = new clsRelayCommand(LadeSuchergebnisse);
            SaveAndCloseCommand = new clsRelayCommand(SaveAndCloseDialog);
            CancelAndCloseCommand = new clsRelayCommand(CancelAndCloseDialog);

            // The initial property assignments above run before this subscription exists, so they
            // do not reach CustomPropertyChanged.
            PropertyChanged += CustomPropertyChanged;

            // Only the collection created here carries this handler, so a collection assigned
            // later through the SelProjektleiter setter does not call InputChange.
            SelProjektleiter.CollectionChanged += (sender, e) => { InputChange(); };

            // The leader list is read synchronously from the data layer once, during construction.
            ProjektleiterListe = GibProjektleiter();
        }
        
        
        private void BackgroundWorkerReklamationenAktualisierenCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each completed run takes one off the main window's count of running procedures.
            MainWindowViewModel.RunningProceduresCount -= 1;
        }
        
        
        public void LadeSuchergebnisse()
        {
            // Each search builds a new collection, so the reference check in the setter fails and
            // the view is always notified.
            Suchergebnisse = GibSuchergebnisse();
        }

        public ObservableCollection<clsAuftrag> GibSuchergebnisse()
        {
            ObservableCollection<clsAuftrag> TempListe = new ObservableCollection<clsAuftrag>();

            // Uses the current year, sequence number and TA inputs, which are 0 until set, and an
            // empty result table yields an empty collection.
            foreach(System.Data.DataRow row in clsDaten.GibSuchergebnisse(InputJahr, InputLfdNr, InputTA).Rows)
            {
                TempListe.Add(new clsAuftrag(row));
            }

            return TempListe;
        }

        public ObservableCollection<clsProjektleiter> GibProjektleiter()
        {
            ObservableCollection<clsProjektleiter> TempListe = new ObservableCollection<clsProjektleiter>();

            foreach (System.Data.DataRow row in clsDaten.GibProjektleiter().Rows)
            {
                TempListe.Add(new clsProjektleiter(row));
            }

            return TempListe;
        }

        public void SelectionChange()
        {
            // Unlike InputChange, this enables OK without checking that any leader is selected.
            OKButtonEnabled = true;
        }

        private void SaveAndCloseDialog()
        {
            // Requires a selected order, since its id is read without a null check, and the
            // project is stored before any leader assignment.
            clsDaten.SaveProjekt(selSuchergebnis.id);
            // With no leaders selected only the project row is saved, although InputChange keeps
            // OK disabled in that case.
            foreach (var item in SelProjektleiter)
            {
                clsDaten.SaveZustaendigkeit(selSuchergebnis, item);
            }

            CloseAction();
        }

        public void CancelAndCloseDialog()
        {
            // Closes without writing anything, and CloseAction must already be set by the view.
            CloseAction();
        }

        public void InputChange()
        {
            // For example, with an order selected and two leaders chosen OK is enabled, and if the
            // last leader is removed it turns off again.
            if (selSuchergebnis != null && SelProjektleiter.Count > 0)
            {
                OKButtonEnabled = true;
            }
            else
            {
                OKButtonEnabled = false;
            }
        }


        private void CustomPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the selected order is watched here, while leader selection changes arrive
            // through the collection handler.
            if (e.PropertyName == nameof(selSuchergebnis))
            {
                InputChange();
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region db properties
        #region Properties

        /// <summary>
        /// Each setter returns early on an equal value, by reference or by an overridden Equals, so
        /// re-assigning the same object raises no notification.
        /// </summary>
        public ObservableCollection<clsAuftrag> Suchergebnisse { get => _Suchergebnisse; set { if (Equals(_Suchergebnisse, value)) return; _Suchergebnisse = value; OnPropertyChanged(nameof(Suchergebnisse)); } }
        public clsAuftrag selSuchergebnis { get => _selSuchergebnis; set { if (Equals(_selSuchergebnis, value)) return; _selSuchergebnis = value; OnPropertyChanged(nameof(selSuchergebnis)); } }
        public ObservableCollection<clsProjektleiter> ProjektleiterListe { get => _ProjektleiterListe; set { if (Equals(_ProjektleiterListe, value)) return; _ProjektleiterListe = value; OnPropertyChanged(nameof(ProjektleiterListe)); } }
        public ObservableCollection<clsProjektleiter> SelProjektleiter { get => _SelProjektleiter; set { if (Equals(_SelProjektleiter, value)) return; _SelProjektleiter = value; OnPropertyChanged(nameof(SelProjektleiter)); } }
        public int InputJahr { get => _InputJahr; set { if (_InputJahr == value) return; _InputJahr = value; OnPropertyChanged(nameof(InputJahr)); } }
        public int InputLfdNr { get => _InputLfdNr; set { if (_InputLfdNr == value) return; _InputLfdNr = value; OnPropertyChanged(nameof(InputLfdNr)); } }
        public int InputTA { get => _InputTA; set { if (_InputTA == value) return; _InputTA = value; OnPropertyChanged(nameof(InputTA)); } }
        public bool OKButtonEnabled { get => _OKButtonEnabled; set { if (_OKButtonEnabled == value) return; _OKButtonEnabled = value; OnPropertyChanged(nameof(OKButtonEnabled)); } }
        public bool SearchButtonEnabled { get => _SearchButtonEnabled; set { if (_SearchButtonEnabled == value) return; _SearchButtonEnabled = value; OnPropertyChanged(nameof(SearchButtonEnabled)); } }
        
        /// <summary>
        /// Set by the view to close the dialog, and called by both the save command and the cancel
        /// command.
        /// </summary>
        public Action CloseAction { get => _CloseAction; set { if (Equals(_CloseAction, value)) return; _CloseAction = value; OnPropertyChanged(nameof(CloseAction)); } }
        #endregion Properties

        #region Access command

        /// <summary>
        /// Bound to the order selection and routed to SelectionChange, which enables OK directly.
        /// </summary>
        public ICommand AuswahlChange { get => _AuswahlChange; set { if (Equals(_AuswahlChange, value)) return; _AuswahlChange = value; OnPropertyChanged(nameof(AuswahlChange)); } }
        public ICommand SearchCommand { get => _SearchCommand; set { if (Equals(_SearchCommand, value)) return; _SearchCommand = value; OnPropertyChanged(nameof(SearchCommand)); } }
        public ICommand SaveAndCloseCommand { get => _SaveAndCloseCommand; set { if (Equals(_SaveAndCloseCommand, value)) return; _SaveAndCloseCommand = value; OnPropertyChanged(nameof(SaveAndCloseCommand)); } }
        public ICommand CancelAndCloseCommand { get => _CancelAndCloseCommand; set { if (Equals(_CancelAndCloseCommand, value)) return; _CancelAndCloseCommand = value; OnPropertyChanged(nameof(CancelAndCloseCommand)); } }
        #endregion Access command
        #endregion db properties
    }
}

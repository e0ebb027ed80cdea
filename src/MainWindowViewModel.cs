/*
 * Backs the main window. It builds menu commands that either open dialogs or publish Prism events
 * carrying the user's choices, and it reacts to events for navigation, menu enabling and
 * background colour. Opening and saving a project moves values between a file, the shared global
 * store and the active child view, which it reaches through MviController and
 * IGlobalValuesOperations. CheckLicense runs a staged license check, stops at the first stage that
 * fails, and on success sets the three volume license flags. The header text is rebuilt from
 * UserInformation when a project is opened or created, or when the user details change.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using VELRANOR.Desktop.Models.Core.Events;
using VELRANOR.Desktop.Models.Core.Models;
using VELRANOR.Desktop.UI.Core.Events;
using VELRANOR.Desktop.Views;
using VELRANOR.Desktop.UI.Core.MultiViewInterface;
using System.Windows.Media;
using VELRANOR.Desktop.Services;
using VELRANOR.Desktop.License;

namespace VELRANOR.Desktop
{
    /// <summary>
    /// Every property goes through BindableBase.SetProperty, which raises PropertyChanged only when
    /// the new value differs from the stored one, so rebinding the same value causes no UI refresh.
    /// </summary>
    public class MainWindowViewModel : BindableBase
    {
        public readonly IRegionManager _regionManager;
        public readonly IEventAggregator Aggregator;
        private MviController _mviController;
        /// <summary>
        /// Created by CheckLicense and later handed to the license dialog by
        /// UnlockModifyLicenseAction, so both see the same licensing state.
        /// </summary>
        private Licensing _licensing;
        private string _title = "VELRANOR 10.2.1";
        private string _headerText = "Welcome to VELRANOR 10.2.1";
        private string _buttonText = "Chapter 1";
        private Visibility _chapterMenuVisibility = Visibility.Hidden;
        private int _currentChapterNum = 0;
        public string _currentView = "";

        // Licenses are managed in this class
        private bool _isVolume1Licensed;
        private bool _isVolume2Licensed;
        private bool _isBlendedLicensed;


        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { SetProperty(ref _headerText, value); }
        }

        public string ButtonText
        {
            get { return _buttonText; }
            set { SetProperty(ref _buttonText, value); }
        }

        public Visibility ChapterMenuVisibility
        {
            get { return _chapterMenuVisibility; }
            set { SetProperty(ref _chapterMenuVisibility, value); }
        }

        public int CurrentChapterNum
        {
            get { return _currentChapterNum; }
            set { SetProperty(ref _currentChapterNum, value); }
        }

        /// <summary>
        /// These flags are assigned only near the end of CheckLicense, after every earlier stage
        /// has passed; any early return leaves them at false.
        /// </summary>
        public bool IsVolume1Licensed
        {
            get => _isVolume1Licensed;
            set => SetProperty(ref _isVolume1Licensed, value);
        }

        public bool IsVolume2Licensed
        {
            get => _isVolume2Licensed;
            set => SetProperty(ref _isVolume2Licensed, value);
        }

        public bool IsBlendedLicensed
        {
            get => _isBlendedLicensed;
            set => SetProperty(ref _isBlendedLicensed, value);
        }



        public DelegateCommand<bool?> ChangeInputModeCommand { get; private set; }

        public DelegateCommand<bool?> ChangeUnitsCommand { get; private set; }

        public DelegateCommand<int?> ChangeDataPassingCommand { get; set; }

        public DelegateCommand<bool?> ChangeAutoConvertCommand { get; set; }

        public DelegateCommand PrintOrExportCommand { get; private set; }

        public DelegateCommand NewProjectCommand { get; private set; }

        public DelegateCommand ToolsConverterCommand { get; private set; }

        public DelegateCommand ToolsCalculatorCommand { get; private set; }

        public DelegateCommand SetupCommand { get; private set; }

        public DelegateCommand ToolsTipCommand { get; private set; }

        public DelegateCommand ToolsUserInfoCommand { get; private set; }

        public DelegateCommand UnlockModifyLicenseCommand { get; private set; }

        public DelegateCommand HelpAboutCommand { get; private set; }

        public SystemSettings Settings
        {
            get
            {
                return _systemSettings;
            }
            set { SetProperty(ref _systemSettings, value); }
        }

        /// <summary>
        /// Starts false and is switched on only by an EnableMenuEvent carrying "View18D"; nothing
        /// in this class turns it back off.
        /// </summary>
        public bool View18DEnabled
        {
            get { return _view18DEnabled; }
            set { SetProperty(ref _view18DEnabled, value); }
        }

        public bool View18EEnabled
        {
            get { return _view18EEnabled; }
            set { SetProperty(ref _view18EEnabled, value); }
        }

        private bool _view18DEnabled;

        private bool _view18EEnabled;

        private SystemSettings _systemSettings;

        /// <summary>
        /// NavigationEvent is subscribed straight to the controller's method, so navigation
        /// requests reach _mviController without passing through this view model. The status bar
        /// and hint views are registered here, so those regions fill in when they are created.
        /// </summary>
        public MainWindowViewModel(IRegionManager regionManager, IEventAggregator aggregator, SystemSettings systemSettings, MviController mviController)
        {
            _mviController = mviController;
            _regionManager = regionManager;
            _regionManager.RegisterViewWithRegion("StatusRegion", typeof(StatusBarView));
            _regionManager.RegisterViewWithRegion("HintRegion", typeof(HintView));
            Aggregator = aggregator;
            Aggregator.GetEvent<NavigationEvent>().Subscribe(_mviController.CreateOrActivateWindow);
            Aggregator.GetEvent<EnableMenuEvent>().Subscribe(EnableMenu);
            Aggregator.GetEvent<BackgroundChangedEvent>().Subscribe(ChangeBackground);
            ChangeInputModeCommand = new DelegateCommand<bool?>(ChangeInputMode);
            ChangeUnitsCommand = new DelegateCommand<bool?>(ExecuteChangeUnits);
            PrintOrExportCommand = new DelegateCommand(PrintOrExportAction);
            NewProjectCommand = new DelegateCommand(NewProjectAction);
            ChangeInputModeCommand = new DelegateCommand<bool?>(ChangeInputMode);
            ChangeDataPassingCommand = new DelegateCommand<int?>(ChangeDataPassing);
            ChangeAutoConvertCommand = new DelegateCommand<bool?>(AutoConvertChanged);
            ToolsConverterCommand = new DelegateCommand(ToolsConverterAction);
            ToolsCalculatorCommand = new DelegateCommand(ToolsCalculatorAction);
            SetupCommand = new DelegateCommand(SetupAction);
            ToolsTipCommand = new DelegateCommand(ToolsTipAction);
            ToolsUserInfoCommand = new DelegateCommand(ToolsUserInfoAction);
            UnlockModifyLicenseCommand = new DelegateCommand(UnlockModifyLicenseAction);
            HelpAboutCommand = new DelegateCommand(HelpAboutAction);
            Settings = systemSettings;
            UserInformation.UserInformationChanged += OnUserInformationChanged;
        }

        private void OnUserInformationChanged()
        {
            HeaderText = BuildHeaderText();
        }

        private void ChangeBackground(Color obj)
        {
            _mviController.ChangeBackground(obj);
        }

        /// <summary>
        /// Each Licensing call reports failure through ErrorMessage rather than a return value,
        /// which is why ErrorMessage is checked again after each stage. The order is: installation
        /// check, open the license file, alias file, registration with clock and expiry checks,
        /// tamper check, then the volume flags.
        /// </summary>
        public void CheckLicense()
        {
            _licensing = new Licensing(Aggregator);
            if (!_licensing.CheckLicenseSoftwareInstallation())
            {
                MessageBox.Show("License software not correctly installed", "License Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Application.Current.Shutdown();
            }
            // The serial is read before the license file is opened and is used later by
            // ComputerRegistered.
            var computerSerial = _licensing.GetComputerSerial();
            _licensing.OpenLicenseFile();
            // A Handle of 0 after OpenLicenseFile is treated as "file not found", and the check
            // stops after showing the dialog.
            if (_licensing.Handle == 0)
            {
                MessageBox.Show("Error 312: License Error, License file not found",
              "License Error", MessageBoxButton.OK, MessageBoxImage.Error);
                ShowLicenseDialog(_licensing);
                return;
            }

            _licensing.CreateAliasLicenseFile();
            if (!String.IsNullOrEmpty(_licensing.ErrorMessage))
            {
                ShowLicenseDialog(_licensing);
                return;
            }

            // A computer that is not registered goes through the expiry path. If the clock has
            // been set back, the dialog is shown and the application is shut down. Otherwise
            // SetExpireType decides whether the license has expired.
            if (!_licensing.ComputerRegistered(computerSerial))
            {
                if (_licensing.IsClockSetBack())
                {
                    ShowLicenseDialog(_licensing);
                    Application.Current.Shutdown();
                }
                else
                {
                    var expired = _licensing.SetExpireType();

                    // A message from SetExpireType is only displayed; it does not stop the check
                    // on its own. Only an expired result does.
                    if (!String.IsNullOrEmpty(_licensing.ErrorMessage))
                    {
                        MessageBox.Show(_licensing.ErrorMessage, "License");
                    }

                    if (expired)
                    {
                        ShowLicenseDialog(_licensing);
                        return;
                    }
                }
            }

            _licensing.TamperCheck();
            if (!String.IsNullOrEmpty(_licensing.ErrorMessage))
            {
                ShowLicenseDialog(_licensing);
                return;
            }

            IsVolume1Licensed = _licensing.IsVolume1Licensed();
            IsVolume2Licensed = _licensing.IsVolume2Licensed();
            IsBlendedLicensed = _licensing.IsBlendedLicensed();

            // Errors raised by the flag queries show up only after the flags have already been
            // assigned, so the flags keep whatever those queries returned.
            if (!String.IsNullOrEmpty(_licensing.ErrorMessage))
            {
                MessageBox.Show(_licensing.ErrorMessage, "Fatal Error");
                ShowLicenseDialog(_licensing);
            }
        }

        private void ShowLicenseDialog(Licensing licensing)
        {
            new LicenseDialog(new LicenseDialogViewModel(licensing)).ShowDialog();
        }

        /// <summary>
        /// The argument only gates the action; its value is ignored. The published value is the
        /// opposite of the current setting: with Settings.AutoConvert true, false is published
        /// whichever way the checkbox went. A null argument publishes nothing.
        /// </summary>
        private void AutoConvertChanged(bool? obj)
        {
            if (obj.HasValue)
            {
                var newVal = !Settings.AutoConvert;
                Aggregator.GetEvent<AutoConvertUpdatedEvent>().Publish(newVal);
            }
        }

        /// <summary>
        /// A null value is ignored. Otherwise the integer mode is forwarded unchanged to
        /// PassDataModeUpdatedEvent subscribers.
        /// </summary>
        private void ChangeDataPassing(int? value)
        {
            if (value.HasValue)
            {
                Aggregator.GetEvent<PassDataModeUpdatedEvent>().Publish(value.Value);
            }
        }

        /// <summary>
        /// Only the two names listed enable a menu item, and any other string is ignored. The
        /// handler can only enable an item, never disable one.
        /// </summary>
        private void EnableMenu(string obj)
        {
            switch (obj)
            {
                case "View18D":
                    View18DEnabled = true;
                    break;
                case "View18E":
                    View18EEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Returns the full path of the chosen file, or "" when the dialog is cancelled. The
        /// globals must be loaded from the file before the active view reads them, and the header
        /// is built last so it reflects the loaded project details.
        /// </summary>
        public string OpenFileAction()
        {
            var dlg = new Microsoft.Win32.OpenFileDialog {Filter = "Cap files (*.cap)|*.cap", Title = "Open"};
            var result = dlg.ShowDialog();

            if (result == true)
            {           
                OpenProjectService.SetGlobalValuesFromFile(System.IO.File.ReadAllText(dlg.FileName));
                // SafeFileName holds only the file name without its directory, which matches
                // Path.GetFileName in OpenRecentFileAction.
                UserInformation.ProjectFileName = dlg.SafeFileName;        
                LoadValuesFromGlobalsToCurrentView();
                HeaderText = BuildHeaderText();
                return dlg.FileName;
            }
            return "";
        }

        /// <summary>
        /// Runs the same load sequence as OpenFileAction without a dialog. If the file cannot be
        /// read, the exception from File.ReadAllText reaches the caller, because nothing here
        /// catches it.
        /// </summary>
        public void OpenRecentFileAction(string fileName)
        {
            OpenProjectService.SetGlobalValuesFromFile(System.IO.File.ReadAllText(fileName));
            UserInformation.ProjectFileName = System.IO.Path.GetFileName(fileName);       
            LoadValuesFromGlobalsToCurrentView();
            HeaderText = BuildHeaderText();
        }

        /// <summary>
        /// The active view's values are copied into the globals first; without this step the save
        /// would write whatever the globals last held. The result is the string returned by
        /// SaveProjectService.SaveProject.
        /// </summary>
        public string SaveFileAction()
        {         
            UpdateGlobalsOfCurrentView();
            return SaveProjectService.SaveProject();
        }

        /// <summary>
        /// Does nothing when there is no active window or when its DataContext does not implement
        /// IGlobalValuesOperations.
        /// </summary>
        private void UpdateGlobalsOfCurrentView()
        {
            ContentControl contentControl = _mviController.GetActiveWindowView();
            if (contentControl != null)
            {
                var viewObject = contentControl.DataContext as UI.Core.Interfaces.IGlobalValuesOperations;
                if (viewObject != null)
                {
                    viewObject.UpdateGlobals();
                }
            }
        }

        /// <summary>
        /// Does the reverse of UpdateGlobalsOfCurrentView and has the same no-op cases.
        /// </summary>
        private void LoadValuesFromGlobalsToCurrentView()
        {
            ContentControl contentControl = _mviController.GetActiveWindowView();
            if (contentControl != null)
            {
                var viewObject = contentControl.DataContext as UI.Core.Interfaces.IGlobalValuesOperations;
                if (viewObject != null)
                {
                    viewObject.CheckAndLoadFromGlobals();
                }
            }
        }

        private void PrintOrExportAction()
        {
            var dlg = new PrintAndExportDialog();
            dlg.ShowDialog();
        }

        /// <summary>
        /// The header is rebuilt once the modal dialog closes, whatever the user did in it.
        /// </summary>
        private void NewProjectAction()
        {
            var dlg = new NewProjectDialog();
            dlg.ShowDialog();
            HeaderText = BuildHeaderText();
        }

        /// <summary>
        /// For example, with user "Ann", title "Bridge" and number "7", this yields "User Name: Ann
        /// - Project Title: Bridge - Project Number: 7".
        /// </summary>
        private string BuildHeaderText()
        {
            return "User Name: " + UserInformation.UserName + " - Project Title: " + UserInformation.ProjectName + " - Project Number: " + UserInformation.ProjectNumber;
        }

        /// <summary>
        /// Null and false both publish false, and true publishes true. Both events always receive
        /// the same flag.
        /// </summary>
        private void ChangeInputMode(bool? mode)
        {
            Aggregator.GetEvent<MoleUpdatedEvent>().Publish(mode.HasValue && mode.Value);
            Aggregator.GetEvent<InputModeTextUpdatedEvent>().Publish(mode.HasValue && mode.Value);
        }

        /// <summary>
        /// A null selection counts as false, which is published as SI.
        /// </summary>
        private void ExecuteChangeUnits(bool? obj)
        {
            var isFpsSelected = obj.HasValue && obj.Value;
            Aggregator.GetEvent<UnitsUpdatedEvent>().Publish(isFpsSelected);
        }

        /// <summary>
        /// Show opens the window without blocking, so the main window stays usable. Tips, user info
        /// and about use ShowDialog and block until closed.
        /// </summary>
        private void ToolsConverterAction()
        {
            Window dlg = new ToolsConverterView();
            dlg.Show();
        }

        /// <summary>
        /// Starts the external calc program as a separate process; this class keeps no handle to
        /// it.
        /// </summary>
        private void ToolsCalculatorAction()
        {
            Process.Start("calc");
        }

        private void SetupAction()
        {
            Window dlg = new SetupView();
            dlg.Show();
        }

        public void ToolsTipAction()
        {
            var dlg = new ToolsTipView();
            dlg.ShowDialog();
        }

        private void ToolsUserInfoAction()
        {
            var dlg = new ToolsUserInfoView();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Reuses the Licensing instance created by CheckLicense instead of building a new one.
        /// </summary>
        private void UnlockModifyLicenseAction()
        {
            LicenseDialog dlg = new LicenseDialog(new LicenseDialogViewModel(_licensing));
            dlg.ShowDialog();
        }

        public void HelpAboutAction()
        {
            Window dlg = new HelpAboutView();         
            dlg.ShowDialog();
        }
    }
}

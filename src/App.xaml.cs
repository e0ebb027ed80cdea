using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using VELRANOR.Desktop.UI.Blended;
using VELRANOR.Desktop.UI.Vol1;
using VELRANOR.Desktop.UI.Vol2;
using VELRANOR.Desktop.UI.Core.MultiViewInterface;
using VELRANOR.Desktop.UI.Core;
using Prism;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Ninject;
using Prism.Mvvm;
using Prism.Regions;
using Prism.Events;
using VELRANOR.Desktop.Models;
using VELRANOR.Desktop.Models.Core.Models;
using VELRANOR.Desktop.Wrappers;

namespace VELRANOR.Desktop
{
  /// <summary>
  /// The application entry point, and startup definitions.
  /// </summary>
  public partial class App
  {
    /// <summary>
    /// Defines the Shell to be used by the PrismApplication base class.
    /// Prism functions by allowing a Shell UI container that can draw on-demand modules and Views. Alternative UIs
    /// may be selected by choosing a different Shell.
    /// </summary>
    protected override Window CreateShell()
    {
      // Resolved through the container so that the MviController the window needs is injected.
      return this.Container.Resolve<MainWindow>();
    }

    /// <summary>
    /// Registers the single MviController that the main window and its view model share, and the
    /// single SystemSettings of every view model.
    /// </summary>
    protected override void RegisterTypes(IContainerRegistry containerRegistry)
    {
      containerRegistry.RegisterSingleton<MviController>();
      containerRegistry.RegisterSingleton<SystemSettings>();
    }

    /// <summary>
    /// Applies culture, dialog styles and saved settings before the Shell is created.
    /// </summary>
    protected override void OnStartup(StartupEventArgs e)
    {
      // The culture is fixed before any window or binding formats numbers or dates, so output does
      // not follow the machine locale.
      var culture = new CultureInfo("en-US");
      Thread.CurrentThread.CurrentCulture = culture;
      Thread.CurrentThread.CurrentUICulture = culture;
      CultureInfo.DefaultThreadCurrentCulture = culture;
      CultureInfo.DefaultThreadCurrentUICulture = culture;
      // The default Language can be overridden only once per type, and only before any element
      // exists; a second call throws.
      FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
        new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

      // Makes the types in these namespaces usable by name inside QuickConverter expressions.
      QuickConverter.EquationTokenizer.AddNamespace(typeof(object));
      QuickConverter.EquationTokenizer.AddNamespace(typeof(Visibility));

      //Apply global settings to all dialogs in the application
      FrameworkElement.StyleProperty.OverrideMetadata(typeof(System.Windows.Window),
                        new FrameworkPropertyMetadata
                        {
                          DefaultValue = this.FindResource(typeof(Window))
                        });



      //Unhandled exception handler
      AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

      //Loads in the settings from before
      //See: https://stackoverflow.com/questions/8954442/properties-settings-default-settings-not-saving
      //for further details 
      VELRANOR.Desktop.UI.Core.Properties.Settings.Default.SettingsLoaded += Default_SettingsLoaded;

      //Sets the background to what it was on canvas
      //Does not update the settings reference as this code is reached upon
      //startup
      if(Application.Current.Resources.Contains("txtColor"))
      {
        // The first read of a setting loads the settings file and raises SettingsLoaded, so that
        // handler must be attached before this line.
        Application.Current.Resources["txtColor"] = new SolidColorBrush(VELRANOR.Desktop.UI.Core.Properties.Settings.Default.NormalColor);
      }
      // Runs before base.OnStartup, so the batch file finishes before any module loads or the
      // shell is shown.
      RegisterDLLs();
      base.OnStartup(e);
    }

    /// <summary>
    /// Uses the register.bat to call some dll stuff
    /// </summary>
    private void RegisterDLLs()
    {
      //Running the batch with shell = false will allow us to get the output.

      ProcessStartInfo start = new ProcessStartInfo("cmd.exe","/c RegisterDLL\\register.bat");
      start.CreateNoWindow = true;
      // Output can only be redirected when UseShellExecute is false.
      start.UseShellExecute = false;
      start.RedirectStandardError = true;
      start.RedirectStandardOutput = true;

      Process process = Process.Start(start);
      // Handlers are attached before reading starts so that no early lines are lost; e.Data is
      // null once the stream ends.
      process.OutputDataReceived += (object sender, DataReceivedEventArgs e) => Console.WriteLine("output>>" + e.Data);
      process.BeginOutputReadLine();
      process.ErrorDataReceived += (object sender, DataReceivedEventArgs e) => Console.WriteLine("error>>" + e.Data);
      process.BeginErrorReadLine();
      // Blocks startup until the batch exits. The parameterless wait also waits for the redirected
      // streams to drain.
      process.WaitForExit();

      // The exit code is only logged; startup continues whatever it is.
      Console.WriteLine("ExitCode: {0}", process.ExitCode);
      process.Close();
    }

    /// <summary>
    /// Loads the application settings after they have been loaded.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Default_SettingsLoaded(object sender, SettingsLoadedEventArgs e)
    {
      // Add throws if a key already exists, so this relies on SettingsLoaded firing once.
      Application.Current.Resources.Add("fontSize", VELRANOR.Desktop.UI.Core.Properties.Settings.Default.FontSize);
      Application.Current.Resources.Add("fontFamily", VELRANOR.Desktop.UI.Core.Properties.Settings.Default.FontFamily);
      Application.Current.Resources.Add("fontStyle", VELRANOR.Desktop.UI.Core.Properties.Settings.Default.FontStyle);
    }


    private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      Exception ex = (Exception)e.ExceptionObject;
      // Only logs. When IsTerminating is true, the process still ends.
      Console.WriteLine("MyHandler caught : " + ex.Message);
      Console.WriteLine("Runtime terminating: {0}", e.IsTerminating);
    }

    public App()
    {
    }

    protected override void ConfigureViewModelLocator()
    {
      base.ConfigureViewModelLocator();
      ViewModelLocationProvider.SetDefaultViewTypeToViewModelTypeResolver(ResolveViewTypeToViewModelType);
    }

    /// <summary>
    /// A view name ending in "View" gets "Model" appended, so "X.ShellView" becomes
    /// "X.ShellViewModel". Any other name gets "ViewModel", so "X.Shell" becomes
    /// "X.ShellViewModel". The view model must be in the view's assembly. Returns null if no such
    /// type exists.
    /// </summary>
    protected Type ResolveViewTypeToViewModelType(Type viewType)
    {
      string viewName = viewType.FullName;
      string viewAssemblyName = viewType.GetTypeInfo().Assembly.FullName;
      string suffix;
      if (viewName.EndsWith("View"))
        suffix = $"Model, {viewAssemblyName}";
      else
        suffix = $"ViewModel, {viewAssemblyName}";
      string viewModelName =
        string.Format(
          CultureInfo.InvariantCulture,
          $"{viewName}{suffix}");
      return Type.GetType(viewModelName);
    }

    protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
    {
      // WhenAvailable initializes each module during startup rather than on demand.
      moduleCatalog.AddModule<VELRANOR.Desktop.UI.Vol1.ModuleUI>(InitializationMode.WhenAvailable);
      moduleCatalog.AddModule<VELRANOR.Desktop.UI.Vol2.ModuleUI2>(InitializationMode.WhenAvailable);
      moduleCatalog.AddModule<VELRANOR.Desktop.UI.Blended.ModuleUIBlended>(InitializationMode.WhenAvailable);
      moduleCatalog.AddModule<VELRANOR.Desktop.Wrappers.WrappersModule>(InitializationMode.WhenAvailable);
      moduleCatalog.AddModule<VELRANOR.Desktop.Models.Core.ModelsCoreModule>(InitializationMode.WhenAvailable);
      moduleCatalog.AddModule<VELRANOR.Desktop.Models.ModelsVol1Module>(InitializationMode.WhenAvailable);
    }

    private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
      e.Handled = true;
    }

  }

}

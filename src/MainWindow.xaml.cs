using VELRANOR.Desktop.UI.Core;
using VELRANOR.Desktop.UI.Core.Events;
using VELRANOR.Desktop.UI.Core.MultiViewInterface;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace VELRANOR.Desktop
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow
  {
    /// <summary>
    /// Constructor.
    /// Initializes a new instance of the <see cref="MainWindow"/> class.
    /// </summary>
    /// <param name="mviController">Handles MVI content window management</param>
    public MainWindow(MviController mviController)
    {

      this.mviController = mviController;

      // Must be set before InitializeMviController, which reads it.
      _backgroundColor = VELRANOR.Desktop.UI.Core.Properties.Settings.Default.BackgroundColor;
      Background = new SolidColorBrush(VELRANOR.Desktop.UI.Core.Properties.Settings.Default.BackgroundColor);
      // Loads events and settings from xaml
      InitializeComponent();
      //Sets the window content presenter, previously ViewportStack.
      InitializeMviController();

      //Set up window behaviours
      InitializeMviCommands();

      if(VELRANOR.Desktop.Properties.Settings.Default.ShowTipsAtStartup)
      {
        Loaded += OnLoadedShowTipsEventHandler;
      }

      Loaded += OnLoadedCheckLicenseEventHandler;

      UpdateFileMenuFromSettings();

      (DataContext as MainWindowViewModel).Aggregator.GetEvent<BackgroundChangedEvent>().Subscribe(ChangeBackground);
    }

    /// <summary>
    /// Handles MVI content window management
    /// </summary>
    private MviController mviController { get; set; }

    /// <summary>
    /// Disambiguation for window rendering and redirection
    /// Allows for more decoupled Actions (See: CreateOrActivateWindow)
    /// </summary>
    private void InitializeMviController()
    {
      mviController.Background = new SolidColorBrush(_backgroundColor);
      mCanvas.Background = new SolidColorBrush(_backgroundColor);
      // A Canvas never sizes its children, so the controller's size is bound to the canvas below
      // to make it fill the client area.
      mCanvas.Children.Add(mviController);
      mviController.ViewFactory = GetInstance;

      //Sizing the mviController to the new canvas
      Binding bindingWidth = new Binding("ActualWidth")
      {
        Source = mCanvas
      };

      mviController.SetBinding(FrameworkElement.WidthProperty, bindingWidth);

      Binding bindingHeight = new Binding("ActualHeight")
      {
        Source = mCanvas
      };

      mviController.SetBinding(FrameworkElement.HeightProperty, bindingHeight);
    }

    /// <summary>
    /// Change the background of the window visually using the current backgroundcolour
    /// </summary>
    /// <param name="obj"></param>
    private void ChangeBackground(Color obj)
    {
      // Every window and the canvas each get a brush of their own.
      foreach (MviWindow win in RegisteredWindows)
      {
        win.Background = new SolidColorBrush(obj);
      }
      // Overall Window Background for the MVI Content Holder
      Background = new SolidColorBrush(obj);
      mCanvas.Background = new SolidColorBrush(obj);
    }

    /// <summary>
    /// Defines relationship between global commands and the appropriate window behaviour calls
    /// </summary>
    private void InitializeMviCommands()
    {

      // Registers a command whose handler ends routing, and which can only run while the given
      // collection has items.
      void BindCmd(RoutedUICommand cmd, Action handler, ObservableCollection<MviWindow> collection)
      {
        var b = new CommandBinding(cmd);

        void PreviewExecuted(object s, ExecutedRoutedEventArgs args)
        {
          handler();
          // Marking the command handled in the preview stage stops it from reaching other
          // bindings.
          args.Handled = true;
        }

        void CanExecuted(object s, CanExecuteRoutedEventArgs args)
        {
          args.CanExecute = collection.Count > 0;
        }

        b.PreviewExecuted += PreviewExecuted;
        b.CanExecute += CanExecuted;
        // The check is wired to both the tunnelling and bubbling query, so it applies from either
        // direction.
        b.PreviewCanExecute += CanExecuted;

        CommandBindings.Add(b);
      }

      // Close All depends on RegisteredWindows, while the layout commands below depend on Windows.
      BindCmd(
        MviController.CloseAll,
        mviController.CloseAllWindows,
        mviController.RegisteredWindows);

      BindCmd(
        MviController.Cascade,
        mviController.CascadeWindows,
        mviController.Windows);

      BindCmd(
        MviController.TileVertical,
        mviController.TileVerticallyWindows,
        mviController.Windows);

      BindCmd(
        MviController.TileHorizontal,
        mviController.TileHorizontallyWindows,
        mviController.Windows);

      var cb = new CommandBinding(MviController.NavigateView);

      void PreviewNavigateExecuted(object s, ExecutedRoutedEventArgs args)
      {
        // The command parameter must be non-null; its string form is the view name.
        var viewId = args.Parameter.ToString();
        //Help has two sub-windows - hardcoding it like this because i'm not
        // sure there is a nicer way out of this mess.
        if (viewId == "ContentsMainView")
        {
          // These two help views open as separate windows with fixed titles; every other view
          // reuses an existing window if one is open.
          mviController.CreateSeparateWindow(viewId, "Click on the topic for help");
        } else if (viewId == "TutorialsMainView")
        {
          mviController.CreateSeparateWindow(viewId, "VELRANOR Tutorials");
        } else {
          mviController.CreateOrActivateWindow(viewId);
        }
        
        args.Handled = true;
      }

      void PreviewNavigateCanExecuted(object s, CanExecuteRoutedEventArgs args)
      {
        args.CanExecute = true;

      }

      cb.PreviewExecuted += PreviewNavigateExecuted;
      cb.CanExecute += PreviewNavigateCanExecuted;
      cb.PreviewCanExecute += PreviewNavigateCanExecuted;

      CommandBindings.Add(cb);
    }

    public ObservableCollection<MviWindow> RegisteredWindows
    {
      get
      {
        return mviController.RegisteredWindows;
      }
    }

    /// <summary>
    /// Check for profile tips upon load of window
    /// We do this because the show() method seems to not close properly on run.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLoadedShowTipsEventHandler(object sender, RoutedEventArgs e)
    {
      // Detaches itself so it runs only once, even if Loaded fires again.
      Loaded -= OnLoadedShowTipsEventHandler;
      (DataContext as MainWindowViewModel).ToolsTipAction();
    }

    private void OnLoadedCheckLicenseEventHandler(object sender, RoutedEventArgs e)
    {
      Loaded -= OnLoadedCheckLicenseEventHandler;
      (DataContext as MainWindowViewModel).CheckLicense();
    }

    private void MenuItemWithRadioButtons_Click(object sender, RoutedEventArgs e)
    {
      if (sender is MenuItem mi)
      {
        if (mi.Icon is RadioButton rb)
        {
          rb.IsChecked = true;
        }
      }
    }

    /// <summary>
    /// Update the file menu, to add recent project files.
    /// </summary>
    public void UpdateFileMenu()
    {
      VELRANOR.Desktop.Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <param name="viewName">Name of the view.</param>
    /// <returns>An object of the requested view type, if such view has been registered.</returns>
    public object GetInstance(string viewName)
    {
      // An empty name returns null. If several loaded types share the name, the last one found is
      // instantiated.
      if (viewName.Length == 0) return null;

      Type t = null;
      //Loop through the assemblies and get the viewName type
      foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
      {
        foreach (Type q in a.GetTypes())
        {
          if (q.Name == viewName)
          {
            t = q;
          }
        }
      }
      if (t != null)
      {
        // Needs a public parameterless constructor.
        return Activator.CreateInstance(t);
      }
      return null;
    }

    /// <summary>
    /// Populates the file menu options from settings
    /// </summary>
    private void UpdateFileMenuFromSettings()
    {
      //Removes all existing auto generated files from the file menu
      while (FileMenu.Items.Count > 8)
      {
        FileMenu.Items.RemoveAt(6);
      }

      //Adds it if it exists
      if (Properties.Settings.Default.RecentFile4 != "")
      {
        var recentFile = new MenuItem();
        // A single underscore marks an access key in a menu header, so it is doubled to display a
        // literal underscore. The click handler undoes this to recover the path.
        recentFile.Header = Properties.Settings.Default.RecentFile4.Replace("_", "__");
        recentFile.Click += (s, e) =>
        {
          ((MainWindowViewModel)DataContext).OpenRecentFileAction(recentFile.Header.ToString().Replace("__", "_"));
        };
        FileMenu.Items.Insert(6, recentFile);
      }

      if (Properties.Settings.Default.RecentFile3 != "")
      {
        var recentFile = new MenuItem();
        recentFile.Header = Properties.Settings.Default.RecentFile3.Replace("_", "__");
        recentFile.Click += (s, e) =>
        {
          ((MainWindowViewModel)DataContext).OpenRecentFileAction(recentFile.Header.ToString().Replace("__", "_"));
        };
        FileMenu.Items.Insert(6, recentFile);
      }

      if (Properties.Settings.Default.RecentFile2 != "")
      {
        var recentFile = new MenuItem();
        recentFile.Header = Properties.Settings.Default.RecentFile2.Replace("_", "__");
        recentFile.Click += (s, e) =>
        {
          ((MainWindowViewModel)DataContext).OpenRecentFileAction(recentFile.Header.ToString().Replace("__", "_"));
        };
        FileMenu.Items.Insert(6, recentFile);
      }

      if (Properties.Settings.Default.RecentFile1 != "")
      {
        var recentFile = new MenuItem();
        recentFile.Header = Properties.Settings.Default.RecentFile1.Replace("_", "__");
        recentFile.Click += (s, e) =>
        {
          ((MainWindowViewModel)DataContext).OpenRecentFileAction(recentFile.Header.ToString().Replace("__", "_"));
        };
        FileMenu.Items.Insert(6, recentFile);
      }
    }

    private Color _backgroundColor;

    /// <summary>
    /// Event handler for File->Open project event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpenProject_Click(object sender, RoutedEventArgs e)
    {

      var fileName = ((MainWindowViewModel)DataContext).OpenFileAction();
      // An empty name leaves the recent list and the menu untouched.
      if (fileName != "")
      {
        UpdateRecentFilesSettings(fileName);
        UpdateFileMenuFromSettings();
      }
    }

    /// <summary>
    /// Event handler for File->Save project event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaveProject_Click(object sender, RoutedEventArgs e)
    {
      var fileName = ((MainWindowViewModel)DataContext).SaveFileAction();
      if (fileName != "")
      {
        UpdateRecentFilesSettings(fileName);
        UpdateFileMenuFromSettings();
      }
    }

    /// <summary>
    /// Event handler for File->Exit: ends the program, whatever other windows are open.
    /// </summary>
    private void Exit_Click(object sender, RoutedEventArgs e) => Application.Current.Shutdown();

    /// <summary>
    /// Changes the order of the recent files, and push.
    /// </summary>
    /// <param name="fileToAdd"></param>
    private void UpdateRecentFilesSettings(string fileToAdd)
    {
      // Shifts each slot down one place, oldest first, and drops RecentFile4. For example,
      // [A,B,C,D] plus E gives [E,A,B,C]. A slot is only copied from when it is non-empty. A file
      // already in the list is added again on top, and its older slot is kept.
      if (Properties.Settings.Default.RecentFile3 != "")
      {
        Properties.Settings.Default.RecentFile4 = Properties.Settings.Default.RecentFile3;
      }
      if (Properties.Settings.Default.RecentFile2 != "")
      {
        Properties.Settings.Default.RecentFile3 = Properties.Settings.Default.RecentFile2;
      }
      if (Properties.Settings.Default.RecentFile1 != "")
      {
        Properties.Settings.Default.RecentFile2 = Properties.Settings.Default.RecentFile1;
      }
      Properties.Settings.Default.RecentFile1 = fileToAdd;
      Properties.Settings.Default.Save();
    }
  }

}

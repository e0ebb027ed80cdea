/*
 * Holds the color and font choices edited in the setup window, read from Settings.Default when
 * constructed. SaveSettings pushes them out three ways: it publishes the background and message
 * colors through the event aggregator, replaces the application resources txtColor, fontFamily,
 * fontStyle and fontSize when those keys already exist, and writes Settings.Default and saves it.
 * ResetToDefault sends a fixed set of defaults through the same channels after a Yes answer. Font
 * values change only through the dialog behind ShowFontCommand and wait in private fields until
 * saved.
 */
using System;
using System.Windows;
using System.Windows.Media;
using VELRANOR.Desktop.Models.Core.Events;
using VELRANOR.Desktop.UI.Core.Events;
using VELRANOR.Desktop.UI.Core.Properties;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;

namespace VELRANOR.Desktop.Views
{
    public class SetupViewModel : BindableBase, INavigationAware
    {
        private readonly IEventAggregator _eventAggregator;
        private FontFamily _fontFamily;
        private FontStyle _fontStyle;
        private double _fontSize;

        /// <summary>
        /// Backing field for BackgroundColor, the only color here whose setter raises change
        /// notification.
        /// </summary>
        private Color _backgroundColor;

        public DelegateCommand ShowFontCommand { get; set; }

        public SetupViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

            BackgroundColor = Settings.Default.BackgroundColor;
            AnswersColor = Settings.Default.AnswersColor;
            InputColor = Settings.Default.InputColor;
            // The view model property MessagesColor pairs with the setting named MessageColor,
            // here and in both save paths.
            MessagesColor = Settings.Default.MessageColor;
            NormalColor = Settings.Default.NormalColor;
            ShowFontCommand = new DelegateCommand(ShowFontDialog);
            // These fields are private, so only the font dialog and the two save paths use them.
            _fontFamily = Settings.Default.FontFamily;
            _fontStyle = Settings.Default.FontStyle;
            _fontSize = Settings.Default.FontSize;
        }

        /// <summary>
        /// AnswersColor and InputColor are only persisted. The background and message colors are
        /// also published, and NormalColor also becomes the txtColor brush. Application resources
        /// are replaced only when the key already exists; a missing key is not added.
        /// </summary>
        public void SaveSettings()
        {
            _eventAggregator.GetEvent<BackgroundChangedEvent>().Publish(BackgroundColor);
            _eventAggregator.GetEvent<ChangeColorMessageEvent>().Publish(MessagesColor);
            if (Application.Current.Resources.Contains("txtColor"))
            {
                Application.Current.Resources["txtColor"] = new SolidColorBrush(NormalColor);
            }
            Settings.Default.BackgroundColor = BackgroundColor;
            Settings.Default.AnswersColor = AnswersColor;
            Settings.Default.InputColor = InputColor;
            Settings.Default.MessageColor = MessagesColor;
            Settings.Default.NormalColor = NormalColor;
            Settings.Default.FontFamily = _fontFamily;
            Settings.Default.FontStyle = _fontStyle;
            Settings.Default.FontSize = _fontSize;

            // Font resources are updated after Save, so an exception from Save leaves them
            // unchanged.
            Settings.Default.Save();

            if (Application.Current.Resources.Contains("fontFamily"))
            {
                Application.Current.Resources["fontFamily"] = _fontFamily;
            }

            if (Application.Current.Resources.Contains("fontStyle"))
            {
                Application.Current.Resources["fontStyle"] = _fontStyle;
            }

            if (Application.Current.Resources.Contains("fontSize"))
            {
                Application.Current.Resources["fontSize"] = _fontSize;
            }
        }

        /// <summary>
        /// Asks for confirmation, and on No nothing changes. Defaults go to listeners, shared
        /// resources, Settings.Default and this view model. Settings.Default.Save is not called
        /// here.
        /// </summary>
        /// <returns>True when the values were reset, false when the user answered No.</returns>
        public bool ResetToDefault()
        {
            var res = MessageBox.Show("Are you sure you want to reset values to default",
                string.Empty, MessageBoxButton.YesNo);
            // Any result other than Yes returns false before anything is touched.
            if (res != MessageBoxResult.Yes)
                return false;
            _eventAggregator.GetEvent<BackgroundChangedEvent>().Publish(Brushes.LightBlue.Color);
            _eventAggregator.GetEvent<ChangeColorMessageEvent>().Publish(Brushes.Black.Color);
            if (Application.Current.Resources.Contains("txtColor"))
            {
                Application.Current.Resources["txtColor"] = Brushes.Black;
            }
            Settings.Default.BackgroundColor = Brushes.LightBlue.Color;
            Settings.Default.AnswersColor = Brushes.Green.Color;
            Settings.Default.InputColor = Brushes.Blue.Color;
            Settings.Default.MessageColor = Brushes.Black.Color;
            Settings.Default.NormalColor = Brushes.Black.Color;
            Settings.Default.FontFamily = new FontFamily("Segoe UI");
            Settings.Default.FontStyle = FontStyles.Normal;
            Settings.Default.FontSize = 12;

            if (Application.Current.Resources.Contains("fontFamily"))
            {
                Application.Current.Resources["fontFamily"] = new FontFamily("Segoe UI");
            }

            if (Application.Current.Resources.Contains("fontStyle"))
            {
                Application.Current.Resources["fontStyle"] = FontStyles.Normal;
            }

            if (Application.Current.Resources.Contains("fontSize"))
            {
                // The literal 12.0 keeps the boxed resource value a double, matching the double
                // font size that SaveSettings stores; the literal 12 would box an int.
                Application.Current.Resources["fontSize"] = 12.0;
            }
            // The view model is updated last; of these properties, only BackgroundColor raises
            // PropertyChanged.
            BackgroundColor = Brushes.LightBlue.Color;
            AnswersColor = Brushes.Green.Color;
            InputColor = Brushes.Blue.Color;
            MessagesColor = Brushes.Black.Color;
            NormalColor = Brushes.Black.Color;
            _fontFamily = new FontFamily("Segoe UI");
            _fontStyle = FontStyles.Normal;
            _fontSize = 12;
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Returning true lets Prism navigation reuse this instance for every navigation request
        /// instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// FontChooser reads and writes font properties on an object, so a throwaway TextBox
        /// carries the current family, style and size in and the chosen ones back. On cancel the
        /// fields stay as they were, and nothing is persisted until SaveSettings.
        /// </summary>
        private void ShowFontDialog()
        {
            var fc = new FontChooser();
            var tempTxt = new System.Windows.Controls.TextBox
            {
                FontFamily = _fontFamily,
                FontStyle = _fontStyle,
                FontSize = _fontSize
            };
            fc.SetPropertiesFromObject(tempTxt);
            fc.PreviewSampleText = "Sample text";
            if (fc.ShowDialog().Value)
            {
                fc.ApplyPropertiesToObject(tempTxt);
                _fontFamily = tempTxt.FontFamily;
                _fontStyle = tempTxt.FontStyle;
                _fontSize = tempTxt.FontSize;
            }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                SetProperty(ref _backgroundColor, value);
            }
        }

        /// <summary>
        /// Builds a new brush from BackgroundColor on every read; setting BackgroundColor raises no
        /// notification for this property.
        /// </summary>
        public SolidColorBrush BackgroundColorBrush => new SolidColorBrush(BackgroundColor);

        /// <summary>
        /// Plain auto-property: changes raise no PropertyChanged, unlike BackgroundColor.
        /// </summary>
        public Color AnswersColor { get; set; }

        public Color InputColor { get; set; }

        public Color MessagesColor { get; set; }

        public Color NormalColor { get; set; }
    }
}

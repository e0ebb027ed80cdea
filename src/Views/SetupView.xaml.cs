/*
 * Edits five colors with one shared picker: the checked selector decides which view model color a
 * picker change writes to, and checking a selector loads that color back into the picker. All
 * edits stay in the view model taken from DataContext until Save calls SaveSettings. Only the
 * background slot repaints this window while editing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VELRANOR.Desktop.UI.Core.Properties;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    ///     Interaction logic for SetupView.xaml
    /// </summary>
    public partial class SetupView
    {
        private SetupViewModel _viewModel;

        public SetupView()
        {
            InitializeComponent();
            // DataContext must already hold a SetupViewModel when InitializeComponent returns;
            // otherwise the cast yields null and every later use of _viewModel fails.
            _viewModel = DataContext as SetupViewModel;
            // Background is the starting slot, so the first picker change goes to BackgroundColor.
            backgroundSelector.IsChecked = true;
            _viewModel.BackgroundColor = Settings.Default.BackgroundColor;
            Background = new SolidColorBrush(Settings.Default.BackgroundColor);
            ClrPcker_Background.SelectedColor = Settings.Default.BackgroundColor;
        }

        /// <summary>
        /// Selectors are tested in the order background, answers, input, messages, normal. The
        /// first checked one takes the color and returns; with none checked, the color is dropped.
        /// </summary>
        private void ClrPcker_Background_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<System.Windows.Media.Color?> e)
        {
            // A null IsChecked counts as unchecked and falls through to the next selector.
            if (backgroundSelector.IsChecked.HasValue)
                if (backgroundSelector.IsChecked.Value)
                {
                    _viewModel.BackgroundColor = e.NewValue.Value;
                    Background = new SolidColorBrush(e.NewValue.Value);
                    return;
                }
            if (answersSelector.IsChecked.HasValue)
                if (answersSelector.IsChecked.Value)
                {
                    _viewModel.AnswersColor = e.NewValue.Value;
                    return;
                }
            if (inputSelector.IsChecked.HasValue)
                if (inputSelector.IsChecked.Value)
                {
                    _viewModel.InputColor = e.NewValue.Value;
                    return;
                }
            if (messagesSelector.IsChecked.HasValue)
                if (messagesSelector.IsChecked.Value)
                {
                    _viewModel.MessagesColor = e.NewValue.Value;
                    return;
                }
            if (normalSelector.IsChecked.HasValue)
                if (normalSelector.IsChecked.Value)
                {
                    _viewModel.NormalColor = e.NewValue.Value;
                    return;
                }
        }

        private void BackgroundSelector_Checked(object sender, RoutedEventArgs e)
        {
            ClrPcker_Background.SelectedColor = _viewModel.BackgroundColor;
        }

        private void AnswersSelector_Checked(object sender, RoutedEventArgs e)
        {
            ClrPcker_Background.SelectedColor = _viewModel.AnswersColor;
        }

        private void InputSelector_Checked(object sender, RoutedEventArgs e)
        {
            ClrPcker_Background.SelectedColor = _viewModel.InputColor;
        }

        private void MessagesSelector_Checked(object sender, RoutedEventArgs e)
        {
            ClrPcker_Background.SelectedColor = _viewModel.MessagesColor;
        }

        private void NormalSelector_Checked(object sender, RoutedEventArgs e)
        {
            ClrPcker_Background.SelectedColor = _viewModel.NormalColor;
        }

        private void OddRowBackgroundSelector_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void EvenRowBackgroundSelector_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SaveSettings();
            Close();
        }

        /// <summary>
        /// Closes without SaveSettings, so edits stay only in this view model and are not written
        /// to Settings.Default.
        /// </summary>
        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The message appears only after a confirmed reset, and the window stays open.
        /// </summary>
        private void ResetToDefault(object sender, RoutedEventArgs e)
        {
            if (_viewModel.ResetToDefault())
                MessageBox.Show("Color values are reset to default");
        }
    }
}

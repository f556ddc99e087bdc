/*
 * Code-behind for the settings window. It sets the dialog result, lets the user drag the window,
 * passes hyperlink navigation to the UDCSettingsViewModel, and allows the Close command only when
 * that view model permits it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;

namespace NationalInstruments.CEIP.SettingsUI
{
    public partial class UDCSettingsUI : Window
    {
        public UDCSettingsUI()
        {
            InitializeComponent();
        }

        private void SetDialogResult (object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog also closes it.
            this.DialogResult = true;
        }

        private void AllowDrag (object sender, EventArgs e)
        {
            // DragMove throws unless the left mouse button is held, so this handler must run on a
            // left-button press.
            this.DragMove();
        }

        private void Navigate (object sender, RequestNavigateEventArgs e)
        {
            var uiViewModel = this.DataContext as UDCSettingsViewModel;
            if (uiViewModel != null)
            {
                uiViewModel.NavigateTo (e.Uri.AbsoluteUri);
                // Marked handled only when a view model is present; otherwise the link is left to
                // default handling.
                e.Handled = true;
            }
        }

        private void CloseCanExecute (object sender, CanExecuteRoutedEventArgs e)
        {
            var uiViewModel = this.DataContext as UDCSettingsViewModel;
            // With no UDCSettingsViewModel as DataContext, closing is never allowed.
            e.CanExecute = (uiViewModel != null) && uiViewModel.CloseIsEnabled;
        }

        private void CloseExecuted (object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}

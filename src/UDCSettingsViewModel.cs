/*
 * View model for the settings dialog. It holds the chosen UDC state, the VLA flag and the client
 * name, and derives the title and the button-mode flags from them. Property setters go through
 * TrySet, which raises PropertyChanged only on a real change. Link navigation goes to an
 * IProcessStrategy.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace NationalInstruments.CEIP.SettingsUI
{
    public class UDCSettingsViewModel : INotifyPropertyChanged
    {
        UDCState udcState;
        bool useVlaSetting;
        string clientDisplayName;
        IProcessStrategy processStrategy;
        private readonly StubCommand changeUDCSelection = new StubCommand();

        public UDCSettingsViewModel (UDCState userChoice, bool useVlaSetting, string clientDisplayName) : this(userChoice, useVlaSetting, clientDisplayName, new ProcessStrategy())
        {
        }

        public UDCSettingsViewModel (UDCState userChoice, bool useVlaSetting, string clientDisplayName, IProcessStrategy processStrategy)
        {
            this.udcState = userChoice;
            this.useVlaSetting = useVlaSetting;
            this.clientDisplayName = clientDisplayName;
            var title = Properties.Resources.SETTINGS_DIALOG_TITLE;
            if (!string.IsNullOrEmpty(this.clientDisplayName))
            {
                // For example, a client name of "X" yields "X: " followed by the resource title.
                title = this.clientDisplayName + ": " + title;
            }
            this.Title = title;
            // Fixed at construction: an initial state of None gives a single-button dialog, even
            // if UDCState changes later.
            this.SingleButtonMode = (this.UDCState == UDCState.None);
            // The lambda captures the constructor parameter, not the field, so later changes to
            // UseVlaSetting do not affect this command.
            this.changeUDCSelection.CanExecute = arg => !useVlaSetting;
            this.processStrategy = processStrategy;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public UDCState UDCState
        {
            get
            {
                return udcState;
            }
            set
            {
                if (TrySet (ref udcState, value))
                {
                    // OKAndCancelButtonsEnabled depends on UDCState, so binding clients are told
                    // to re-read it.
                    NotifyPropertyChanged ("OKAndCancelButtonsEnabled");
                }
            }
        }

        public bool UseVlaSetting
        {
            get
            {
                return useVlaSetting;
            }
            set
            {
                TrySet (ref useVlaSetting, value);
            }
        }

        public string ClientDisplayName
        {
            get
            {
                return clientDisplayName;
            }
            set
            {
                TrySet (ref clientDisplayName, value);
            }
        }

        public string Title { get; }

        public ICommand ChangeUDCSelection
        {
            get
            {
                return this.changeUDCSelection;
            }
        }

        public bool SingleButtonMode { get; }

        public bool MultiButtonMode
        {
            get
            {
                return !this.SingleButtonMode;
            }
        }

        public bool CloseIsEnabled
        {
            get
            {
                // Example: with no VLA and an initial state of None, SingleButtonMode is true, so
                // Close is disabled.
                return this.UseVlaSetting || !this.SingleButtonMode;
            }
        }

        public bool OKAndCancelButtonsEnabled
        {
            get
            {
                // Example: with no VLA, OK and Cancel stay disabled until the state is set to
                // something other than None.
                return this.UseVlaSetting || (this.UDCState != UDCState.None);
            }
        }

        public void NavigateTo (string absoluteUri)
        {
            // The flag is set on every call, just before the URI is handed to the strategy.
            processStrategy.UseShellExecute = true;
            processStrategy.StartProcess(absoluteUri);
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name. Equal values return false and
        /// raise no event.
        /// </summary>
        private bool TrySet<T> (ref T field, T value, [CallerMemberName]string propertyName = null)
        {
            if (Equals (field, value))
            {
                return false;
            }
            field = value;
            NotifyPropertyChanged (propertyName);
            return true;
        }

        private void NotifyPropertyChanged (string propertyName)
        {
            // The handler is copied to a local so a subscriber removed between the check and the
            // call cannot cause a null invocation.
            var evt = this.PropertyChanged;
            if (evt != null)
            {
                evt (this, new PropertyChangedEventArgs (propertyName));
            }
        }
    }
}

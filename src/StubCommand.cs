using System;
using System.Windows.Input;

namespace NationalInstruments.CEIP.SettingsUI
{
    /// <summary>
    /// A command that only enables or disables the controls bound to it; executing it does nothing.
    /// </summary>
    public class StubCommand : ICommand
    {
        /// <summary>
        /// Never raised: the answer of CanExecute is fixed when it is set.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public Func<object, bool> CanExecute { get; set; }

        bool ICommand.CanExecute (object parameter)
        {
            return this.CanExecute (parameter);
        }

        public void Execute (object parameter)
        {
        }
    }
}

/*
 * Checks UDCSettingsViewModel's derived state: the title prefix, which buttons are shown or
 * enabled before any choice exists, the lock on the choice under VLA, and that NavigateTo hands
 * the address to an injected IProcessStrategy. RecordingProcessStrategy stores the file name and
 * the UseShellExecute value seen at the moment of the call, so the test can tell whether the flag
 * was set before StartProcess ran.
 */
using System.Collections.Generic;
using Xunit;

namespace NationalInstruments.CEIP.SettingsUI.Tests
{
    public class UDCSettingsViewModelTests
    {
        [Fact]
        public void TitleIsPrefixedWithTheClientName()
        {
            // With a null client name the title has no prefix; with "App" it gains "App: " in
            // front.
            Assert.Equal("Usage Data Settings", new UDCSettingsViewModel(UDCState.None, false, null).Title);
            Assert.Equal("App: Usage Data Settings", new UDCSettingsViewModel(UDCState.None, false, "App").Title);
        }

        [Fact]
        public void WithNoChoiceOnlyOKIsShownAndItWaitsForAChoice()
        {
            var viewModel = new UDCSettingsViewModel(UDCState.None, false, null);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            Assert.True(viewModel.SingleButtonMode);
            Assert.False(viewModel.CloseIsEnabled);
            Assert.False(viewModel.OKAndCancelButtonsEnabled);
            Assert.True(viewModel.ChangeUDCSelection.CanExecute(null));

            viewModel.UDCState = UDCState.Enabled;

            Assert.True(viewModel.OKAndCancelButtonsEnabled);
            // Setting UDCState raises its own change first and then OKAndCancelButtonsEnabled,
            // which turned from false to true; the exact list shows that no other property, such
            // as CloseIsEnabled, is announced.
            Assert.Equal(new[] { "UDCState", "OKAndCancelButtonsEnabled" }, changed);
        }

        [Fact]
        public void UnderVLATheChoiceIsLockedAndCloseIsEnabled()
        {
            var viewModel = new UDCSettingsViewModel(UDCState.None, true, null);

            Assert.False(viewModel.ChangeUDCSelection.CanExecute(null));
            Assert.True(viewModel.CloseIsEnabled);
        }

        [Fact]
        public void NavigateToStartsTheAddressThroughTheShell()
        {
            var processStrategy = new RecordingProcessStrategy();
            var viewModel = new UDCSettingsViewModel(UDCState.Enabled, false, null, processStrategy);

            viewModel.NavigateTo("https://example.com/privacy");

            Assert.Equal("https://example.com/privacy", processStrategy.Started);
            Assert.True(processStrategy.UseShellExecuteAtStart);
        }

        class RecordingProcessStrategy : IProcessStrategy
        {
            public bool UseShellExecute { get; set; }

            public string Started { get; private set; }

            public bool UseShellExecuteAtStart { get; private set; }

            public void StartProcess(string fileName)
            {
                Started = fileName;
                // Captured at call time, so the assertion checks the value StartProcess saw, not
                // whatever the property holds afterwards.
                UseShellExecuteAtStart = UseShellExecute;
            }
        }
    }
}

using System;
using System.Globalization;
using System.Windows.Data;

namespace NationalInstruments.CEIP.SettingsUI
{
    /// <summary>
    /// Checks a radio button when UDCState equals the ConverterParameter; checking it sets that state.
    /// </summary>
    public class UDCStateConverter : IValueConverter
    {
        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals (value, parameter);
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals (value, true) ? parameter : Binding.DoNothing;
        }
    }
}

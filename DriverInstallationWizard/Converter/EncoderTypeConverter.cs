/*
 * Converts between an EncoderType and a bool so that several controls can each stand for one
 * encoder type, the converter parameter holding that type's integer value; a control reads true
 * when the bound type matches its parameter.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace DriverInstallationWizard.Converter
{
    class EncoderTypeConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            EncoderType setType = (EncoderType)value;
            return setType == (EncoderType)int.Parse(parameter.ToString());
        }
                
        public object ConvertBack(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            bool checkValue = (bool)value;

            if (!checkValue)
            {
                // Unchecking gives null rather than an encoder type, so a control being cleared
                // never picks another type.
                return null;
            }

            return (EncoderType)int.Parse(parameter.ToString());

        }
        #endregion
    }
}

/*
 * Turns a gender code into a label: null or an empty string gives an empty string, trimmed "0"
 * gives 男, and any other text gives 女.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WriteConvert
{
    [ValueConversion(typeof(Enum),  typeof(string))]
    public class ConvertEnumToSex : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strvalue = string.Empty;
            // The empty-string test runs before Trim, so a value of " " passes it, trims to "",
            // fails the "0" test and shows 女.
            if (value != null && value.ToString() != string.Empty)
            {
                if (value.ToString().Trim() == "0")
                {
                    strvalue = "男";
                }
                else
                {
                    strvalue = "女";
                }
            }
            return strvalue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.Empty;
        }

        #endregion
    }
}

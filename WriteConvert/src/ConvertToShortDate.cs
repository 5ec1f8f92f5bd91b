/*
 * Formats a bound DateTime as a short date string. ToShortDateString uses the thread's current
 * culture, not the culture argument passed by the binding.
 */
using System;
using System.Windows.Data;

namespace WriteConvert
{    /// <summary>
    /// 转换datetim为short date
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class ConvertToShortDate : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo info)
        {
            try
            {
                // Unboxing null throws NullReferenceException and a non-DateTime value throws
                // InvalidCastException. Both are caught, so the binding receives null instead of
                // an exception.
                DateTime date = (DateTime)value;
                return date.ToShortDateString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo info)
        {
            return null;
        }
    }
}

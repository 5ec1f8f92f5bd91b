/*
 * Multi-value converters that decide whether buttons or text in an exercise list are visible. Each
 * reads a user-type code and an exercise-state code (plus an exercise-type code in the third
 * converter), compares their trimmed ToString text, and starts from Collapsed. Visibility becomes
 * Visible only on the listed code combinations. ConvertBack throws in every converter here, so the
 * bindings must be one-way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;


namespace WriteConvert
{
    /// <summary>
    /// 权限角色的判断 可见编辑、删除按钮
    /// </summary>
    public class ConvertToShowExer : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        /// <summary>
        /// Expects values[0] as the user type and values[1] as the exercise state. The result is
        /// Visible only for user type "2" with state "0", "1" or "2". Example: ("2", "1") gives
        /// Visible, ("1", "1") gives Collapsed, and ("2", "3") gives Collapsed.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            if (values[0] != null && values[1] != null)
            {
                string strUserType = values[0].ToString().Trim();
                string strExerState = values[1].ToString().Trim();
                switch (strUserType)
                {
                    case "2":
                        {
                            switch (strExerState)
                            {
                                case "0":
                                case "1":
                                case "2":
                                    {
                                        visibility = Visibility.Visible;
                                        break;
                                    }
                            }
                            // This break ends the outer case "2". Any other user type skips the
                            // inner switch and stays Collapsed.
                            break;
                        }
                }
            }
            return visibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// 作业表中的按钮是否可见
    /// </summary>
    public class ConvertExerToVisibility : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        /// <summary>
        /// Same inputs as ConvertToShowExer, but with a narrower state set. User type "2" shows
        /// only for states "0" and "1", so state "2" collapses here while ConvertToShowExer still
        /// shows it.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            if (values[0] != null && values[1] != null)
            {
                string strUserType = values[0].ToString().Trim();
                string strExerState = values[1].ToString().Trim();
                switch (strUserType)
                {
                    case "2":
                        {
                            switch (strExerState)
                            {
                                case "0":
                                case "1":
                                    {
                                        visibility = Visibility.Visible;
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            return visibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public class ShowTextByExerType : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        /// <summary>
        /// Needs three values: the user type, the exercise state and the exercise type. The result
        /// is Visible when the type is "0", the user type is "2" or "3", and the state is "0", "1"
        /// or "2". Example: ("3", "2", null) is treated as type "0" and gives Visible.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            // A null exercise type is written back into the supplied array as "0". This makes a
            // missing type behave like type 0, and the caller's array element is changed in place.
            if (values[2] == null)
            {
                values[2] = "0";
            }

            // After the defaulting above, values[2] can no longer be null here. Only the first two
            // values can still make this test fail.
            if (values[0] != null && values[1] != null && values[2] != null)
            {
                string strUserType = values[0].ToString().Trim();
                string strExerState = values[1].ToString().Trim();
                string strExerType = values[2].ToString().Trim();
                if (strExerType == "0")
                {
                    switch (strUserType)
                    {
                        case "2"://学生
                        case "3":
                            {
                                switch (strExerState)
                                {
                                    case "0":
                                    case "1":
                                    case "2":
                                        {
                                            visibility = Visibility.Visible;
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
            }
            return visibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

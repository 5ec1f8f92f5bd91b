/*
 * WPF value converters that turn numeric state codes into display text or a Visibility for
 * bindings. Each Convert calls ToString().Trim() on the bound value and switches on the resulting
 * text, so an int 1, a string " 1" and a decimal string "1" all match case "1". A boxed enum is
 * matched by the text its ToString gives. A null value is handled separately and usually yields an
 * empty string or Collapsed. None of the converters keeps state. Single-value ConvertBack returns
 * an empty string, and multi-value ConvertBack throws, so these fit one-way bindings only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WriteConvert
{
    /// <summary>
    /// 作业 或 批改状态
    /// 0：未；1：批改中；2：批改完
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class ConvertEnumToCommentState : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// Maps the review state to a label: "0" gives 未评改, "1" gives 评改中 and "2" gives 评改完. Null
        /// and any unlisted code, such as 3 or "", fall through with the empty string. Example: int
        /// 2 becomes "2", which gives 评改完.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strvalue = string.Empty;
            if (value != null)
            {
                // Trimming lets padded text from a database column, such as "1 ", still hit a
                // case.
                string strState = value.ToString().Trim();

                switch (strState)
                {
                    case "0":
                        {
                            strvalue = "未评改";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "评改中";
                            break;
                        }
                    case "2":
                        {
                            strvalue = "评改完";
                            break;
                        }
                }
            }
            return strvalue;
        }

        /// <summary>
        /// The label is never turned back into a code; any value pushed from the target becomes an
        /// empty string.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// 显示批改内容
    /// </summary>
    public class ShowProofContent : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        /// <summary>
        /// Expects at least two values: values[0] is the state code and values[1] is the exercise
        /// type. The result is Visible only when the type is "0" and the state is "2" or "3".
        /// Example: state 3 with type 0 gives Visible, while state 2 with type 1 gives Collapsed.
        /// Supplying fewer than two values throws IndexOutOfRangeException on the indexing below.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            // If either value is null, the default Collapsed is returned.
            if (values[0] != null && values[1] != null)
            {
                string strState = values[0].ToString().Trim();
                string strType = values[1].ToString().Trim();//练习类型
                if (strType=="0")
                {
                    switch (strState)
                    {
                        case "2"://已提交批改完成状态
                        case "3"://修改之后再批改
                            {
                                visibility = Visibility.Visible;
                                break;
                            }
                    }
                }
            }
            return visibility;
        }

        /// <summary>
        /// Throws, so a MultiBinding using this converter must not be two-way.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// 章节发布状态
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class ConvertEnumToSetionState : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// "1" gives 是, while "0" and every other non-null code give 否. Only a null value yields an
        /// empty string, so a blank cell and an unknown code look different.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strvalue = string.Empty;
            if (value != null)
            {
                string strState = value.ToString().Trim();
                switch (strState)
                {
                    case "0":
                        {
                            strvalue = "否";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "是";
                            break;
                        }
                    default:
                        {
                            strvalue = "否";
                            break;
                        }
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

    /// <summary>
    /// 学生作业状态
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class ConvertEnumToExerState : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// "0" gives 未交, "1" gives 正在做 and "2" gives 已完成. Any other non-null text, including "3" or
        /// an empty string, falls to the default 修改中. Null yields an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strvalue = string.Empty;
            if (value != null)
            {
                string strState = value.ToString().Trim();
                switch (strState)
                {
                    case "0":
                        {
                            strvalue = "未交";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "正在做";
                            break;
                        }
                    case "2":
                        {
                            strvalue = "已完成";
                            break;
                        }
                    default:
                        {
                            strvalue = "修改中";
                            break;
                        }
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

    /// <summary>
    /// 发布状态
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class ConvertEnumToPublishState : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// Only the code "1" counts as published. Every other non-null value, including "0" and
        /// "9", shows 未发布, and null shows nothing.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strvalue = string.Empty;
            if (value != null)
            {
                string strState = value.ToString().Trim();
                switch (strState)
                {
                    case "1":
                        {
                            strvalue = "已发布";
                            break;
                        }
                    default:
                        {
                            strvalue = "未发布";
                            break;
                        }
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

    /// <summary>
    /// 表达式语音教学是否发送批改说明
    /// </summary>
    public class ConvertSentMarkToVisibility : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// Unlike the converters above, this one converts numerically. System.Convert.ToInt32
        /// accepts ints, numeric strings and doubles (a double is rounded, so 1.4 becomes 1 and
        /// shows). A non-numeric string makes ToInt32 throw FormatException rather than collapse.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = Visibility.Collapsed;
            if (value != null)
            {
                int ivalue = System.Convert.ToInt32(value);
                // Only the value 1 shows the element; 0, 2 and negative values stay Collapsed.
                if (ivalue == 1)
                {
                    visibility = Visibility.Visible;
                }
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.Empty;
        }

        #endregion
    }
}

/*
 * Converts a collection of ResourceDictionary objects into entries for the style combo box. For
 * each dictionary it keeps every string-keyed Style whose TargetType is exactly StickyNoteControl,
 * pairing the key with the style in a StyleMetaData. Conversion is one-way, and ConvertBack
 * returns null.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// Provides interpretation between a collection of resource dictionaries
    /// and the data structure of the style combo box.
    /// </summary>
    [ValueConversion(typeof(Collection<StyleMetaData>), typeof(Collection<ResourceDictionary>))]
    public class ResourceEntryToComboItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a Collection<ResourceDictionary>. Anything else gives null here,
            // and the loop below then throws.
            Collection<ResourceDictionary> resDict = value as Collection<ResourceDictionary>;
            Collection<StyleMetaData> cboData = new Collection<StyleMetaData>();
            foreach (ResourceDictionary res in resDict)
            {
                // Only string keys are listed. Any other key, such as the Type key of an
                // implicit style, is skipped.
                foreach (object entry in res.Keys)
                {
                    string key = entry as string;
                    if (key == null)
                        continue;
                    Style sn = res[key] as Style;
                     // The type comparison is exact, so styles that target a subclass of
                     // StickyNoteControl are left out.
                     if (sn != null &&sn.TargetType.Equals(typeof(StickyNoteControl)))
                    cboData.Add(new StyleMetaData(key, sn));
                }
            }
            return cboData;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Holds the key as a dependency property so the combo box can bind to it. The style itself is
    /// a plain public field.
    /// </summary>
    public class StyleMetaData : DependencyObject
    {
        public static DependencyProperty KeyProperty = DependencyProperty.Register(
            "Key", typeof(string),
            typeof(StyleMetaData));

        public Style Value;

        public StyleMetaData(string key, Style value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key
        {
            get { return (string)GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }
    }
}

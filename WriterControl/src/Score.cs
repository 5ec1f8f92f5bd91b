using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WriterControl
{
    /// <summary>
    /// A text box for a score or another number (page number, word count, minutes): it takes digits and
    /// one decimal point only, typed or pasted, and is read back through Text.
    /// </summary>
    public class Score : TextBox
    {
        static readonly Regex Number = new Regex(@"^\d*\.?\d*$");

        public Score()
        {
            HorizontalContentAlignment = HorizontalAlignment.Center;
            VerticalContentAlignment = VerticalAlignment.Center;
            InputMethod.SetIsInputMethodEnabled(this, false);
            DataObject.AddPastingHandler(this, OnPaste);
        }

        /// <summary>Whether the text would still be a number after text replaces the selection.</summary>
        bool Accepts(string text)
        {
            string after = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, text ?? "");
            return Number.IsMatch(after);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!Accepts(e.Text)) e.Handled = true;
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Space) e.Handled = true;
            base.OnPreviewKeyDown(e);
        }

        void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            string text = e.DataObject.GetData(typeof(string)) as string;
            if (text == null || !Accepts(text.Trim())) e.CancelCommand();
        }
    }
}

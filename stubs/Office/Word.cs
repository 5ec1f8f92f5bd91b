// Stands in for Word's interop assembly (Microsoft.Office.Interop.Word): the interfaces that WriteWord
// and the client call beyond the ones WriteWord declares itself in
// WriteWord/src/Microsoft/Office/Interop/Word/PublicDoc.cs, which this project compiles from
// where it is. A plain managed Word stands behind `new Application()` (WordApp.cs).
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// PublicDoc.cs marks its declarations [TypeIdentifier], as embedded copies of Word's types are.
    /// The compiler hides such types of a referenced assembly from its users (it takes them for local
    /// copies of a primary interop assembly), so WriteWord and the client could not name them. Inside this
    /// project the name binds to this attribute, which means nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }

    /// <summary>
    /// As in Word's interop assembly, `new Application()` makes the coclass, here the managed
    /// ApplicationClass.
    /// </summary>
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface _Application
    {
        Documents Documents { get; }
        bool Visible { get; set; }
        WdWindowState WindowState { get; set; }
        int Top { get; set; }
        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    public interface _Document
    {
        Range Content { get; }
        Paragraphs Paragraphs { get; }
        Sentences Sentences { get; }
        Words Words { get; }
        ProofreadingErrors SpellingErrors { get; }

        /// <summary>
        /// Nothing here checks grammar, so this collection is always empty.
        /// </summary>
        ProofreadingErrors GrammaticalErrors { get; }

        bool SpellingChecked { get; set; }
        bool GrammarChecked { get; set; }
        void Activate();
        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);

        /// <summary>
        /// Writes the text as .docx (NPOI cannot write the old binary .doc, so such a name gets
        /// .docx content).
        /// </summary>
        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding, [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding, [Optional] ref object AddBiDiMarks);
    }

    public interface Document : _Document
    {
    }

    /// <summary>
    /// A stretch of the document's text; paragraphs end with "\r".
    /// </summary>
    public interface Range
    {
        string Text { get; set; }
        Paragraphs Paragraphs { get; }
        Sentences Sentences { get; }
        Words Words { get; }
        ProofreadingErrors SpellingErrors { get; }
        ProofreadingErrors GrammaticalErrors { get; }
        SynonymInfo SynonymInfo { get; }
        void InsertBefore(string Text);
        int Delete([Optional] ref object Unit, [Optional] ref object Count);
        SpellingSuggestions GetSpellingSuggestions([Optional] ref object CustomDictionary, [Optional] ref object IgnoreUppercase, [Optional] ref object MainDictionary, [Optional] ref object SuggestionMode, [Optional] ref object CustomDictionary2, [Optional] ref object CustomDictionary3, [Optional] ref object CustomDictionary4, [Optional] ref object CustomDictionary5, [Optional] ref object CustomDictionary6, [Optional] ref object CustomDictionary7, [Optional] ref object CustomDictionary8, [Optional] ref object CustomDictionary9, [Optional] ref object CustomDictionary10);
    }

    /// <summary>
    /// Words as Word counts them: each word with the spaces after it, each punctuation mark and each
    /// paragraph mark.
    /// </summary>
    public interface Words : IEnumerable
    {
        int Count { get; }
        Range First { get; }
        Range this[int Index] { get; }
    }

    /// <summary>
    /// Thesaurus entry of a range's text; the lists are string arrays (empty when the system has no
    /// thesaurus or the word is not in it).
    /// </summary>
    public interface SynonymInfo
    {
        string Word { get; }
        dynamic MeaningList { get; }
        dynamic AntonymList { get; }
        dynamic RelatedWordList { get; }
        dynamic RelatedExpressionList { get; }
    }
}

/// <summary>
/// In the global namespace so that callers that name Word only through an alias find it.
/// </summary>
public static class WordDocumentsExtensions
{
    /// <summary>
    /// Documents.Open, which WriteWord's Documents declaration lacks: opens a .txt, .docx or Word 97
    /// .doc file.
    /// </summary>
    public static Microsoft.Office.Interop.Word.Document Open(this Microsoft.Office.Interop.Word.Documents documents, ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
    {
        return ((Microsoft.Office.Interop.Word.DocumentsClass)documents).Open((string)FileName);
    }
}

// Stands in for the Word program behind the interop interfaces of Word.cs and WriteWord's PublicDoc.cs:
// a managed document of plain text (paragraphs end with "\r") that hands its paragraphs, sentences
// and words to the code, finds spelling errors with the SpellCheck stand-in (Hunspell), opens .txt,
// .docx and Word 97-2003 .doc files and saves .docx (through NPOI).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.POIFS.FileSystem;
using NPOI.XWPF.UserModel;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass : Application
    {
        private readonly DocumentsClass documents = new DocumentsClass();

        public Documents Documents { get { return documents; } }
        public bool Visible { get; set; }
        public WdWindowState WindowState { get; set; }
        public int Top { get; set; }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.List.Clear();
        }
    }

    public class DocumentsClass : Documents
    {
        internal readonly List<DocumentClass> List = new List<DocumentClass>();

        /// <summary>
        /// A new empty document.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Keep(new DocumentClass(""));
        }

        internal Document Open(string fileName)
        {
            return Keep(new DocumentClass(ReadText(fileName)));
        }

        private Document Keep(DocumentClass doc)
        {
            List.Add(doc);
            return doc;
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }

        /// <summary>
        /// A .docx (zip) file gives its paragraphs, a Word 97-2003 .doc (OLE2) file its main text;
        /// any other file is read as text.
        /// </summary>
        private static string ReadText(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            if (data.Length > 1 && data[0] == 'P' && data[1] == 'K')
            {
                using (XWPFDocument docx = new XWPFDocument(new MemoryStream(data)))
                    return string.Join("\r", docx.Paragraphs.Select(p => p.Text)) + "\r";
            }
            if (data.Length > 3 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0)
                return ReadDoc(new POIFSFileSystem(new MemoryStream(data)));
            return new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd();
        }

        /// <summary>
        /// NPOI has no Word 97 reader, so the text is taken from the file's piece table: the FIB in
        /// the WordDocument stream gives the table stream, the main text length (ccpText, 0x4C) and
        /// the CLX (fcClx, 0x1A2), whose pieces point to 8-bit (cp1252) or UTF-16 runs. Field codes
        /// are dropped and their results kept.
        /// </summary>
        private static string ReadDoc(POIFSFileSystem file)
        {
            byte[] main = ReadStream(file, "WordDocument");
            byte[] table = ReadStream(file, (BitConverter.ToUInt16(main, 0x0A) & 0x0200) != 0 ? "1Table" : "0Table");
            int pos = BitConverter.ToInt32(main, 0x1A2);
            while (table[pos] == 1)
                pos += 3 + BitConverter.ToInt16(table, pos + 1);
            int count = (BitConverter.ToInt32(table, pos + 1) - 4) / 12;
            pos += 5;
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                int cp = BitConverter.ToInt32(table, pos + 4 * i), length = BitConverter.ToInt32(table, pos + 4 * i + 4) - cp;
                int fc = BitConverter.ToInt32(table, pos + 4 * (count + 1) + 8 * i + 2);
                text.Append((fc & 0x40000000) != 0
                    ? Encoding.GetEncoding(1252).GetString(main, (fc & 0x3FFFFFFF) / 2, length)
                    : Encoding.Unicode.GetString(main, fc, 2 * length));
            }
            string all = text.ToString(0, Math.Min(BitConverter.ToInt32(main, 0x4C), text.Length));
            return Regex.Replace(all, "\x13[^\x14\x15]*\x14?", "").Replace("\x15", "");
        }

        private static byte[] ReadStream(POIFSFileSystem file, string name)
        {
            using (Stream stream = file.CreateDocumentInputStream(name))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }

    public class DocumentClass : Document
    {
        private static readonly SpellCheck.CheckHelp checker = new SpellCheck.CheckHelp();

        internal string Text = "\r";

        internal DocumentClass(string text)
        {
            Replace(0, 1, text);
        }

        public Range Content { get { return new RangeClass(this, 0, Text.Length); } }
        public Paragraphs Paragraphs { get { return Content.Paragraphs; } }
        public Sentences Sentences { get { return Content.Sentences; } }
        public Words Words { get { return Content.Words; } }
        public ProofreadingErrors SpellingErrors { get { return Content.SpellingErrors; } }
        public ProofreadingErrors GrammaticalErrors { get { return Content.GrammaticalErrors; } }
        public bool SpellingChecked { get; set; }
        public bool GrammarChecked { get; set; }

        public void Activate()
        {
        }

        /// <summary>
        /// Saves nothing: the callers close with SaveChanges false.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            XWPFDocument docx = new XWPFDocument();
            foreach (string paragraph in Text.Substring(0, Text.Length - 1).Split('\r'))
                docx.CreateParagraph().CreateRun().SetText(paragraph);
            using (FileStream stream = new FileStream((string)FileName, FileMode.Create, FileAccess.Write))
                docx.Write(stream);
        }

        /// <summary>
        /// Replaces count characters at start; line breaks become paragraph marks, and the text
        /// always ends with one.
        /// </summary>
        internal int Replace(int start, int count, string insert)
        {
            insert = (insert ?? "").Replace("\r\n", "\r").Replace('\n', '\r');
            Text = Text.Remove(start, count).Insert(start, insert);
            if (!Text.EndsWith("\r"))
                Text += "\r";
            return insert.Length;
        }

        internal static bool CheckWord(string word)
        {
            return checker.CheckWord(word);
        }

        internal static List<string> Suggest(string word)
        {
            return checker.Suggest(word);
        }
    }

    public class RangeClass : Range
    {
        private readonly DocumentClass doc;
        private int start, end;

        internal RangeClass(DocumentClass doc, int start, int end)
        {
            this.doc = doc;
            this.start = start;
            this.end = end;
        }

        public string Text
        {
            get { return doc.Text.Substring(start, Math.Min(end, doc.Text.Length) - start); }
            set { end = start + doc.Replace(start, end - start, value); }
        }

        public Paragraphs Paragraphs { get { return new ItemsClass(Within(ParagraphSpans(doc.Text))); } }
        public Sentences Sentences { get { return new ItemsClass(Within(SentenceSpans(doc.Text))); } }
        public Words Words { get { return new ItemsClass(Within(WordSpans(doc.Text))); } }
        public ProofreadingErrors GrammaticalErrors { get { return new ItemsClass(new List<RangeClass>()); } }

        /// <summary>
        /// Words of Latin letters that the dictionary does not know; as in Word's default options,
        /// words in capitals and words with digits are skipped.
        /// </summary>
        public ProofreadingErrors SpellingErrors
        {
            get
            {
                List<RangeClass> errors = new List<RangeClass>();
                foreach (RangeClass word in Within(WordSpans(doc.Text)))
                {
                    string text = word.Text.TrimEnd(' ', '\t');
                    if (text.All(c => c == '\'' || (char.IsLetter(c) && c < '\u0250')) && text.Any(char.IsLower) && !DocumentClass.CheckWord(text))
                        errors.Add(new RangeClass(doc, word.start, word.start + text.Length));
                }
                return new ItemsClass(errors);
            }
        }

        public SynonymInfo SynonymInfo { get { return new SynonymInfoClass(Text.Trim()); } }

        public void InsertBefore(string Text)
        {
            end += doc.Replace(start, 0, Text);
        }

        public int Delete(ref object Unit, ref object Count)
        {
            int length = end - start;
            doc.Replace(start, length, "");
            end = start;
            return length;
        }

        public SpellingSuggestions GetSpellingSuggestions(ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
        {
            string word = Text.Trim();
            return new SpellingSuggestionsClass(word.Length == 0 || DocumentClass.CheckWord(word) ? new List<string>() : DocumentClass.Suggest(word));
        }

        /// <summary>
        /// The spans that overlap this range (for an empty range, the one holding its start).
        /// </summary>
        private List<RangeClass> Within(List<int[]> spans)
        {
            return spans.Where(s => start == end ? s[0] <= start && start < s[1] : s[0] < end && s[1] > start)
                .Select(s => new RangeClass(doc, s[0], s[1])).ToList();
        }

        private static List<int[]> ParagraphSpans(string text)
        {
            List<int[]> spans = new List<int[]>();
            for (int from = 0, i; from < text.Length; from = i + 1)
            {
                i = text.IndexOf('\r', from);
                spans.Add(new[] { from, i + 1 });
            }
            return spans;
        }

        /// <summary>
        /// A sentence ends after . ! or ? (with closing quotes or brackets) and the spaces that
        /// follow, or at the paragraph mark, which belongs to the paragraph's last sentence.
        /// </summary>
        private static List<int[]> SentenceSpans(string text)
        {
            List<int[]> spans = new List<int[]>();
            int from = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int next = i + 1;
                if (".!?".IndexOf(text[i]) >= 0)
                {
                    while (next < text.Length && ".!?\"')]".IndexOf(text[next]) >= 0)
                        next++;
                    if (next == text.Length || (text[next] != ' ' && text[next] != '\t'))
                        continue;
                    while (next < text.Length && (text[next] == ' ' || text[next] == '\t'))
                        next++;
                    if (next < text.Length && text[next] == '\r')
                        next++;
                }
                else if (text[i] != '\r')
                {
                    continue;
                }
                spans.Add(new[] { from, next });
                from = next;
                i = next - 1;
            }
            return spans;
        }

        /// <summary>
        /// A word is a run of letters and digits (with inner apostrophes) and the spaces after it;
        /// every other mark is a word of its own, and so is each paragraph mark.
        /// </summary>
        private static List<int[]> WordSpans(string text)
        {
            List<int[]> spans = new List<int[]>();
            int i = 0;
            while (i < text.Length)
            {
                int from = i;
                if (char.IsLetterOrDigit(text[i]))
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || (text[i] == '\'' && i + 1 < text.Length && char.IsLetterOrDigit(text[i + 1]))))
                        i++;
                }
                else
                {
                    i++;
                }
                if (text[from] != '\r')
                {
                    while (i < text.Length && (text[i] == ' ' || text[i] == '\t'))
                        i++;
                }
                spans.Add(new[] { from, i });
            }
            return spans;
        }
    }

    /// <summary>
    /// The paragraphs, sentences, words or proofing errors of a range.
    /// </summary>
    public class ItemsClass : Paragraphs, Sentences, Words, ProofreadingErrors
    {
        private readonly List<RangeClass> items;

        internal ItemsClass(List<RangeClass> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }
        public Range First { get { return items[0]; } }
        public Range this[int Index] { get { return items[Index - 1]; } }
        Paragraph Paragraphs.this[int Index] { get { return new ParagraphClass(items[Index - 1]); } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator Paragraphs.GetEnumerator()
        {
            return items.Select(r => new ParagraphClass(r)).GetEnumerator();
        }
    }

    public class ParagraphClass : Paragraph
    {
        internal ParagraphClass(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    public class SpellingSuggestionsClass : SpellingSuggestions
    {
        private readonly List<string> names;

        internal SpellingSuggestionsClass(List<string> names)
        {
            this.names = names;
        }

        public int Count { get { return names.Count; } }
        public SpellingSuggestion this[int Index] { get { return new SpellingSuggestionClass(names[Index - 1]); } }

        public IEnumerator GetEnumerator()
        {
            return names.Select(n => new SpellingSuggestionClass(n)).GetEnumerator();
        }
    }

    public class SpellingSuggestionClass : SpellingSuggestion
    {
        internal SpellingSuggestionClass(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;



namespace Microsoft.Office.Interop.Word
{
    #region 枚举体

    /// <summary>
    /// 此枚举类型指定 Document 对象的打开格式。
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdOpenFormat")]
    public enum WdOpenFormat
    {
        // 成员: 
        /// <summary>
        /// 使用文件名扩展名及/或文件的前几个字节确定文档的打开格式。
        /// </summary>
        wdOpenFormatAuto = 0,
        /// <summary>
        /// 作为 Word 文档打开，包括因使用不同 Word 版本而导致的格式差异。
        /// </summary>
        wdOpenFormatDocument = 1,
        /// <summary>
        /// 作为模板打开。
        /// </summary>
        wdOpenFormatTemplate = 2,
        /// <summary>
        /// 作为富文本格式 (RTF) 文件打开，使用 MS-DOS 编码转换旧版本的 RTF 文件。
        /// </summary>
        wdOpenFormatRTF = 3,
        /// <summary>
        /// 作为文本文件打开。
        /// </summary>
        wdOpenFormatText = 4,
        /// <summary>
        /// 作为 Unicode 文本文件打开。
        /// </summary>
        wdOpenFormatUnicodeText = 5,
        /// <summary>
        /// 作为已编码文本打开。
        /// </summary>
        wdOpenFormatEncodedText = 5,
        /// <summary>
        /// 作为所有 Word 文档打开，包括 Microsoft Word 2003 XML。
        /// </summary>
        wdOpenFormatAllWord = 6,
        /// <summary>
        /// 作为网页打开。
        /// </summary>
        wdOpenFormatWebPages = 7,
        /// <summary>
        /// 作为 Word XML 文件打开。
        /// </summary>
        wdOpenFormatXML = 8,
        /// <summary>
        /// 作为 XML 文档打开。
        /// </summary>
        wdOpenFormatXMLDocument = 9,
        /// <summary>
        /// 作为启用宏的 XML 文档打开。
        /// </summary>
        wdOpenFormatXMLDocumentMacroEnabled = 10,
        /// <summary>
        /// 作为 XML 模板打开。
        /// </summary>
        wdOpenFormatXMLTemplate = 11,
        /// <summary>
        /// 作为启用宏的 XML 模板打开。
        /// </summary>
        wdOpenFormatXMLTemplateMacroEnabled = 12,
        /// <summary>
        /// 作为 Microsoft Word 97、Microsoft Word 2000、Microsoft PowerPoint、Microsoft Office Publisher 或 Microsoft Works 文档打开。
        /// </summary>
        wdOpenFormatDocument97 = 1,
        /// <summary>
        /// 作为 Word 97、Word 2000、PowerPoint、Publisher 或 Works 模板打开。
        /// </summary>
        wdOpenFormatTemplate97 = 2,
        /// <summary>
        /// 在打开对话框中列出所有带有 .doc 和 .dot 扩展名的 Word 文档和 Word 模板。
        /// </summary>
        wdOpenFormatAllWordTemplates = 13,
        /// <summary>
        /// 作为已序列化的 XML 文档打开。
        /// </summary>
        wdOpenFormatXMLDocumentSerialized = 14,
        /// <summary>
        /// 作为已序列化并启用宏的 XML 文档打开。
        /// </summary>
        wdOpenFormatXMLDocumentMacroEnabledSerialized = 15,
        /// <summary>
        /// 作为已序列化的 XML 模板打开。
        /// </summary>
        wdOpenFormatXMLTemplateSerialized = 16,
        /// <summary>
        /// 作为已序列化并启用宏的 XML 模板打开。
        /// </summary>
        wdOpenFormatXMLTemplateMacroEnabledSerialized = 17
    }

    /// <summary>
    /// 指定应用程序窗口的状态。
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdWindowState")]
    public enum WdWindowState
    {
        // 成员: 
        /// <summary>
        /// 默认大小的窗口。
        /// </summary>
        wdWindowStateNormal = 0,
        /// <summary>
        /// 配合调整大小的最大化窗口。
        /// </summary>
        wdWindowStateMaximize = 1,
        /// <summary>
        /// 最小化窗口。
        /// </summary>
        wdWindowStateMinimize = 2,
    }

    #endregion 枚举体

    /// <summary>
    /// These are embedded interop declarations. The GUID and each DispId must match Word's type
    /// library exactly, or the call reaches the wrong member or fails at run time. Only members
    /// declared here can be called through these types.
    /// </summary>
    [ComImport, Guid("0002096C-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    [TypeIdentifier]
    public interface Documents : IEnumerable
    {
        /// <summary>
        /// Each argument is a VARIANT passed by reference. An argument left out is sent as
        /// Type.Missing, so Word applies its own default.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([MarshalAs(UnmanagedType.Struct), In, Optional] ref object Template, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object NewTemplate, [MarshalAs(UnmanagedType.Struct), In, Optional] ref object DocumentType, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object Visible);
    }

    [ComImport, Guid("00020957-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("Range")]
    public interface Paragraph
    {
        /// <summary>
        /// Range is the default member (DispId 0), matching the DefaultMember attribute on this
        /// interface.
        /// </summary>
        Range Range
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("00020958-0000-0000-C000-000000000046"), ComImport, TypeIdentifier]
    public interface Paragraphs : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator member. The custom marshaler turns Word's
        /// IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Count uses DispId 2 here but 1 on ProofreadingErrors. The numbers follow Word's own
        /// interfaces and cannot be made uniform.
        /// </summary>
        [DispId(2)]
        int Count { get; }

        /// <summary>
        /// Word collections are indexed from 1 to Count, and index 0 or an index above Count raises
        /// a COM error.
        /// </summary>
        Paragraph this[[In] int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport, Guid("000209BB-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface ProofreadingErrors : IEnumerable
    {
        [DispId(1)]
        int Count { get; }

        /// <summary>
        /// Each proofing error comes back as a Range over the flagged text, not as a separate error
        /// object.
        /// </summary>
        Range this[[In] int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("000209AF-0000-0000-C000-000000000046"), ComImport, TypeIdentifier, DefaultMember("Name")]
    public interface ReadabilityStatistic
    {
        /// <summary>
        /// Value is a float, and storing it in a double field widens it without loss.
        /// </summary>
        [DispId(1)]
        float Value { get; }
    }

     [Guid("000209AE-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface ReadabilityStatistics : IEnumerable
    {
         [DispId(1)]
         int Count { get; }
         /// <summary>
         /// Index is a VARIANT passed by reference, so it must be boxed into an object variable
         /// before the call.
         /// </summary>
         [return: MarshalAs(UnmanagedType.Interface)]
         [DispId(0)]
         ReadabilityStatistic get_Item([MarshalAs(UnmanagedType.Struct), In] ref object Index);
    }

     [ComImport, TypeIdentifier, Guid("0002095B-0000-0000-C000-000000000046")]
    public interface Sentences : IEnumerable
    {
         [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
         [DispId(-4)]
         new IEnumerator GetEnumerator();
         int Count { [DispId(2)] get; }
         /// <summary>
         /// Each sentence comes back as a Range, indexed from 1.
         /// </summary>
         Range this[[In] int Index]
         {
             [DispId(0)]
             [return: MarshalAs(UnmanagedType.Interface)]
             get;
         }
    }

     [TypeIdentifier, ComImport, Guid("000209AB-0000-0000-C000-000000000046"), DefaultMember("Name")]
    public interface SpellingSuggestion
    {
         /// <summary>
         /// Name is the default member (DispId 0), and its BSTR is marshaled to a .NET string.
         /// </summary>
         [DispId(0)]
         string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

[ComImport, Guid("000209AA-0000-0000-C000-000000000046"), TypeIdentifier]
public interface SpellingSuggestions : IEnumerable
{
    /// <summary>
    /// Count is 0 when Word offers no suggestion, and the indexer then has no valid index.
    /// </summary>
    [DispId(1)]
    int Count { get; }
    SpellingSuggestion this[[In] int Index]
    {
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}
}

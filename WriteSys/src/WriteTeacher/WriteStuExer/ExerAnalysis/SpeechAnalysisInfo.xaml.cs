/*
 * A window that lists part-of-speech categories and students side by side, and shows the distinct
 * words of the chosen category that belong to the chosen student. The caller fills wordAnalList
 * before the window opens. On load, both selection lists are populated. A change in either list
 * rebuilds the word list through getWordList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSysLinq;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// SpeechAnalysisInfo.xaml 的交互逻辑
    /// </summary>
    public partial class SpeechAnalysisInfo : Window
    {
        public SpeechAnalysisInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be assigned before the window loads, because LoadList binds it directly as the
        /// student list's source.
        /// </summary>
        public WordClassAnalysis[] wordAnalList { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadList();
        }

        /// <summary>
        /// The category list is built fresh on each call. Its TypeID values are the exact tag
        /// strings that getWordList compares against each entry's trimmed wordType.
        /// </summary>
        private void LoadList()
        {
            List<PartOfSpeechType> typeList = new List<PartOfSpeechType>();
            typeList.Add(new PartOfSpeechType() { TypeID = "VB", TypeName = "动词原形" });
            typeList.Add(new PartOfSpeechType() { TypeID = "VBD", TypeName = "动词过去式" });
            typeList.Add(new PartOfSpeechType() { TypeID = "VBG", TypeName = " 动词ING" });
            typeList.Add(new PartOfSpeechType() { TypeID = "VBN", TypeName = "动词过去分词" });


            typeList.Add(new PartOfSpeechType() { TypeID = "NN", TypeName = "名词原形" });
            typeList.Add(new PartOfSpeechType() { TypeID = "NNP", TypeName = "专有名词" });
            typeList.Add(new PartOfSpeechType() { TypeID = "NNS", TypeName = "名词复数" });
            typeList.Add(new PartOfSpeechType() { TypeID = "NNPS", TypeName = "专有名词复数" });


            typeList.Add(new PartOfSpeechType() { TypeID = "JJ", TypeName = "形容词" });
            typeList.Add(new PartOfSpeechType() { TypeID = "JJR", TypeName = "形容词比较级" });
            typeList.Add(new PartOfSpeechType() { TypeID = "JJS", TypeName = "形容词最高级" });
            typeList.Add(new PartOfSpeechType() { TypeID = "RB", TypeName = "副词" });
            typeList.Add(new PartOfSpeechType() { TypeID = "RBR", TypeName = "副词比较级" });
            typeList.Add(new PartOfSpeechType() { TypeID = "RBS", TypeName = "副词最高级" });
            lbTypeName.ItemsSource = typeList;
            lbStuName.ItemsSource = wordAnalList;
        }

        /// <summary>
        /// Changing the student or the category both reach the same rebuild, so the word list
        /// always reflects the current pair of selections.
        /// </summary>
        private void lbStuName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lbCompareAnalysis.ItemsSource = getWordList();
        }

        /// <summary>
        /// Returns null when either list has no selection, which empties the result list once it is
        /// bound.
        /// </summary>
        private List<string> getWordList()
        {
            List<string> mylist = new List<string>();
            try
            {
                PartOfSpeechType type = lbTypeName.SelectedItem as PartOfSpeechType;
                WordClassAnalysis wa = lbStuName.SelectedItem as WordClassAnalysis;

                if (type == null) return null;
                if (wa == null) return null;

                // Collects the word entries of every record whose stuid matches the selected one,
                // so several records for one student are merged.
                var v = from m in wordAnalList 
                        where m.stuid == wa.stuid
                        select m.wordAsList;

                foreach (List<WordAnalysisEntity> mlist in v)
                {
                    // The VB category also takes VBZ and VBP entries. For example, entries tagged
                    // "VB ", "VBZ" and "VBD" contribute the words of the first two, since the tags
                    // are trimmed first.
                    if (type.TypeID == "VB")
                    {
                        var vv = from p in mlist
                                 where
                                 p.wordType.Trim() == "VB" || 
                                 p.wordType.Trim() == "VBZ" || 
                                 p.wordType.Trim() == "VBP"
                                 select p.wordList;

                        foreach (List<string> k in vv)
                        {
                            List<string> cc = k;
                            mylist.AddRange(cc);
                        }
                    }
                    else 
                    {
                        // Every other category matches only its own tag, compared after trimming.
                        var vv = from p in mlist
                                 where p.wordType.Trim() == type.TypeID
                                 select p.wordList;

                        foreach (List<string> k in vv)
                        {
                            List<string> cc = k;
                            mylist.AddRange(cc);
                        }
                    }

                }
                //去重复
                mylist = mylist.Distinct().ToList();

            }
            catch (Exception)
            { }

            return mylist;
        }

        private void lbTypeName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lbCompareAnalysis.ItemsSource = getWordList();
        }
    }



    /// <summary>
    /// Pairs a tag with the display text shown in the category list.
    /// </summary>
    public class PartOfSpeechType
    {
        private string _TypeID;
        public string TypeID 
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        private string _TypeName;
        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

    }
}

/*
 * Keeps fixed English word lists as public static string arrays shared by every caller: short
 * groups of function words and a longer list of words that end in "ing".
 */
namespace WriteWord
{
    public static class WordLists
    {
        public static string[] DemproArray = new string[]  
            {"this", "these", "those"};

        public static string[] ThirdpersonArray = new string[] 
        { "they", "their", "them", "theirs"};

        public static string[] RelativeArray = new string[] 
        { "who", "which", "whose", "whom", "that"};

        public static string[] CoordinatorArray =new string[] 
        { "nor", "but", "and", "or"};

        /// <summary>
        /// Exact spellings, with some words listed in both cases (king and King, spring and
        /// Spring), so a case-sensitive lookup matches only the forms given.
        /// </summary>
        public static string[] notIng = new string[]
        {"bing",
"ding",
"ging",
"hing",
"jing",
"king",
"King",
"ling",
"ming",
"ning",
"ping",
"qing",
"ring",
"sing",
"ting",
"wing",
"xing",
"ying",
"Ying",
"zing",
"bring",
"ching",
"cling",
"dring",
"fling",
"gring",
"kling",
"kring",
"pring",
"shing",
"sling",
"sting",
"swing",
"thing",
"anything",
"everything",
"something",
"nothing",
"wring",
"spring",
"Spring",
"string",
"thwing",
"peking",
"Peking",
"unring",
"schwing",
"beijing",
"Beijing",
"ginting",
"upswing",
"morning",
"evening",
"blessing",
"mei-ling",
"Mei-ling",
"qingming",
"xiaoping",
"yenching",
"chongqing",
"chang-ming",
"kwok-shing"
};
    }
}

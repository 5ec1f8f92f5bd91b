/*
 * Holds a section number, two section counts and a keyword string.
 */
namespace WriteSysUtil
{
    public class SectionResult
    {
        /// <summary>
        /// Sets every field explicitly, so keyWords starts empty rather than null.
        /// </summary>
        public SectionResult()
        {
            sectionNum = 0;
            sectionKeyCount = 0;
            sectionContainCount = 0;
            keyWords = "";
        }

        public int sectionNum { get; set; }
        public int sectionKeyCount { get; set; }

        public int sectionContainCount { get; set; }

        public string keyWords { get; set; }


    }
}

/*
 * Carries an index, a source sentence and a meaning string.
 */
using System;

namespace WriteSysUtil
{
    public class SearchResult
    {
        public int Index { get; set; }

        public string SrcSent { get; set; }

        public string Meaning { get; set; }
    }
}

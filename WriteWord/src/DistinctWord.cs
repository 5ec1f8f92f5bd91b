namespace WriteWord
{
    /// <summary>
    /// One group key of the distinct-word counts (GetRemoveLast): the queries select one row per
    /// distinct word and only count the rows.
    /// </summary>
    public class DistinctWord<T>
    {
        public DistinctWord(T wordStr)
        {
            WordStr = wordStr;
        }

        public T WordStr { get; private set; }
    }
}

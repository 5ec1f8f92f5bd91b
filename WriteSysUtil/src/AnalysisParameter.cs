/*
 * Empty public class with no members, so instances carry no data.
 */
namespace WriteSysUtil
{
    public class AnalysisParameter
    {
    }
}

/*
 * Declares an internal class with no members in the WriteDict business namespace.
 */
namespace WriteSysBll.WriteDict
{
    class ArticleWordBll
    {
    }
}

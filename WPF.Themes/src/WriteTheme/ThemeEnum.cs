/*
 * Lists the theme names ThemeManager can load; names are parsed from strings, so renaming a member
 * changes the accepted theme name.
 */
namespace WriteTheme
{
    public enum ThemeEnum
    {
        Candy,
        Edge,
        Frog,
        Inc,
        Mercury,
        Metal, 
        Sleek,
        BubbleCreme,
        BureauBlack,
        BureauBlue,
        DavesGlossyControls,
        ExpressionDark,
        ExpressionLight,
        ShinyBlue,
        ShinyRed,
        TwilightBlue,
        UXMusingsBubblyBlue,
        UXMusingsGreen,
        UXMusingsRed,
        WhistlerBlue
    }
}

// Stands in for WPF's System.Windows.Media.SolidColorBrush, at run time under Mono only (see the project file):
// the service side never paints; it only carries StuExerEntity.bgColor, which the client sets, as null.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    public sealed class SolidColorBrush
    {
    }
}

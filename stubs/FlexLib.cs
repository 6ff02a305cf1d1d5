// Stand-in for FlexLib (FlexRadio's rig control library), which no registry here serves. The
// program names its namespace in a using directive but calls nothing in it.
namespace FlexLib
{
    internal static class NamespacePlaceholder
    {
    }
}

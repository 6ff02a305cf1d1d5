// Stand-in for FlexLib (FlexRadio's rig library), which no registry here serves: the program only
// names its namespace in a using.
namespace FlexLib
{
    internal static class NamespacePlaceholder
    {
    }
}

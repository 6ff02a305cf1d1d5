// Stand-in for System.Speech.Synthesis (Windows' speech engine), which does not work under Mono.
namespace System.Speech.Synthesis
{
    internal static class NamespacePlaceholder
    {
    }
}

// Stand-in for CefSharp and CefSharp.WinForms (Chromium browser control), which no registry here
// serves. The program only names their namespaces in usings, so the namespaces are all there is.
namespace CefSharp
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace CefSharp.WinForms
{
    internal static class NamespacePlaceholder
    {
    }
}

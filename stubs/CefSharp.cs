// Stand-in for the CefSharp and CefSharp.WinForms libraries (the Chromium browser control), which
// no registry here serves. The program names their namespaces in using directives but calls
// nothing in them, so the namespaces are all there is.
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

// Stand-in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel), not the real one:
// Excel is a host program that can't be had here. The business layer names this namespace; the
// members the forms call come with the step that brings the Excel exports back into the build.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
    }
}

// Stand-in for the Infragistics check editor, which no package registry serves: Form1 only hands
// it to bool cells, which the tree stand-in then shows as check boxes.
namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor
    {
    }
}

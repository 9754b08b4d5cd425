// Stand-in for the Infragistics WinForms controls, which no package registry serves: the shared
// types that Form1 and the other stand-ins name, written from their use in Form1.cs.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, None }

    public class Appearance
    {
        public Color ForeColor { get; set; }
    }
}

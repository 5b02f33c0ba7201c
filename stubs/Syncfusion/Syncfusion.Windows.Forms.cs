// Stand-in for Syncfusion's WinForms controls, which no package registry here serves: MetroForm
// is a plain Form and ButtonAdv a plain Button, with only the members the forms set.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class MetroForm : Form
    {
        public Color MetroColor { get; set; }
    }

    public class ButtonAdv : Button
    {
        public Size BeforeTouchSize { get; set; }

        public bool IsBackStageButton { get; set; }
    }
}

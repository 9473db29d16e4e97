using System.Windows.Forms;

namespace RENLEREN.SetupUI.WinForms.Controls
{
    /// <summary>
    /// The wizard's pages. Its headers stay clickable; the dialog cancels every selection change
    /// that Next or Back did not make.
    /// </summary>
    public class WizardPages : TabControl
    {
    }
}

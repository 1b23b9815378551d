using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The form that Form1's loadinfo opens with ShowDialog when a contact is not found.
    /// </summary>
    public class AddContact : Form
    {
    }
}

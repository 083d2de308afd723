/*
 * Main window of the application, which here only sets its title.
 */
using System.Windows.Forms;

namespace GRPrincipal.Views
{
    public class FMain : Form
    {
        public FMain()
        {
            Text = "Gerente Global";
        }
    }
}

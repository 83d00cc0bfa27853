using System.Windows.Forms;

namespace StayAwake
{
    public class MainForm : Form
    {
        public void ExitApplication()
        {
            Close();
        }
    }
}

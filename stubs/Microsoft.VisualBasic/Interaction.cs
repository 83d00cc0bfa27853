// Stand-in for Microsoft.VisualBasic.Interaction.InputBox, which Mono on Linux does not ship.
// Used off Windows only; on Windows the framework's own Microsoft.VisualBasic is referenced.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        // Shows a modal box with the prompt and a text box holding the default; returns the text on OK, "" on Cancel.
        public static string InputBox(string Prompt, string Title, string DefaultResponse, int XPos, int YPos)
        {
            using (var form = new Form { Text = Title, ClientSize = new Size(360, 110), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MaximizeBox = false, MinimizeBox = false })
            {
                var text = new TextBox { Text = DefaultResponse, Bounds = new Rectangle(10, 40, 340, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(190, 75, 75, 25) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(275, 75, 75, 25) };
                form.Controls.AddRange(new Control[] { new Label { Text = Prompt, Bounds = new Rectangle(10, 10, 340, 20) }, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }
}

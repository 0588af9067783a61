/*
 * Modal yes/no confirmation dialogs: QuestionDialog lays out a fixed-size form with a question
 * label and two buttons whose DialogResult closes it, and each subclass only supplies its title
 * and question.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GManager
{
    /// <summary>
    /// A question with Yes and No buttons; ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public class QuestionDialog : Form
    {
        public QuestionDialog(string title, string question)
        {
            Label text = new Label { Text = question, Location = new Point(12, 12), Size = new Size(300, 48) };
            Button yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(76, 68) };
            Button no = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(170, 68) };
            Text = title;
            ClientSize = new Size(324, 104);
            // A fixed border and no minimize or maximize boxes keep the hard-coded 324x104 layout
            // from being resized.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // CenterParent centres over the owner when the dialog is opened with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { text, yes, no });
            // Enter presses Yes and Escape presses No, and each button's DialogResult closes the
            // dialog with that result.
            AcceptButton = yes;
            CancelButton = no;
        }
    }

    public class GaugeConfirm : QuestionDialog
    {
        public GaugeConfirm() : base("Gauge Reset", "Gauge reset discharges and recharges the battery and takes several hours. Start it now?") { }
    }

    public class GaugeCancel : QuestionDialog
    {
        public GaugeCancel() : base("Gauge Reset", "Stop the gauge reset?") { }
    }

    public class UltraPWRConfirm : QuestionDialog
    {
        public UltraPWRConfirm() : base("U Mode", "U mode locks the device settings of this profile. Turn it on?") { }
    }
}

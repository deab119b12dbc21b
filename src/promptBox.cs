/*
 * Lays out a fixed-size input dialog in code. The caller shows it modally, checks the dialog
 * result, and reads value2, which only the OK path fills.
 */
using System;
using System.Windows.Forms;

namespace RFS1000
{
    /// <summary>
    /// Small modal prompt: a label, a text box, OK and Cancel. OK returns DialogResult.OK with the
    /// typed text in value2.
    /// </summary>
    public class promptBox : Form
    {
        /// <summary>
        /// Keeps its earlier value, which starts empty, when the dialog ends by Cancel, Escape or
        /// the close box.
        /// </summary>
        public string value2 = "";
        private Label promptLabel;
        private TextBox valueBox;
        private Button okBttn;
        private Button cancelBttn;

        public promptBox(string prompt, string title)
        {
            promptLabel = new Label();
            valueBox = new TextBox();
            okBttn = new Button();
            cancelBttn = new Button();

            promptLabel.AutoSize = true;
            promptLabel.Location = new System.Drawing.Point(12, 15);
            promptLabel.Text = prompt;

            valueBox.Location = new System.Drawing.Point(12, 35);
            valueBox.Size = new System.Drawing.Size(260, 20);

            okBttn.Location = new System.Drawing.Point(116, 66);
            okBttn.Size = new System.Drawing.Size(75, 23);
            okBttn.Text = "OK";
            okBttn.DialogResult = DialogResult.OK;
            // The button's DialogResult ends the modal loop, but this Click handler still runs
            // first, so value2 is set before ShowDialog returns.
            okBttn.Click += new EventHandler(okBttn_Click);

            cancelBttn.Location = new System.Drawing.Point(197, 66);
            cancelBttn.Size = new System.Drawing.Size(75, 23);
            cancelBttn.Text = "Cancel";
            cancelBttn.DialogResult = DialogResult.Cancel;

            // A width of 284 leaves a 12-pixel right margin, because the text box and Cancel both
            // end at 272 (12+260 and 197+75).
            ClientSize = new System.Drawing.Size(284, 101);
            Controls.Add(promptLabel);
            Controls.Add(valueBox);
            Controls.Add(okBttn);
            Controls.Add(cancelBttn);
            // Enter presses OK through the same click handler, so the typed text is still copied,
            // and Escape acts as Cancel.
            AcceptButton = okBttn;
            CancelButton = cancelBttn;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = title;
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            value2 = valueBox.Text;
        }
    }
}

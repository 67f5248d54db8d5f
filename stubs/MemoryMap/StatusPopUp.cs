// Stand-in for the outside library's status window (not available): a small window that shows
// its Text while a blocking job runs on the UI thread.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalogDevices.Csa.UI
{
    public class StatusPopUp : Form
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public StatusPopUp()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(300, 60);
            Controls.Add(label);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            label.Text = Text;
        }

        /// <summary>Shows the window and paints it at once, as the caller blocks the message loop next.</summary>
        public new void Show()
        {
            base.Show();
            Refresh();
        }
    }
}

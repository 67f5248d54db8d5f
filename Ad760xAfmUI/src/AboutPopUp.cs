/*
 * Builds a fixed About dialog in code with a logo, the program name and
 * CommonConstants.currentVersion; the OK button, Enter and Esc all close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.UI.Properties;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Help > About: a small modeless window with the program's name, version and logo.
    /// </summary>
    public class AboutPopUp : Form
    {
        private PictureBox logoPictureBox;
        private Label nameLabel;
        private Label versionLabel;
        private Button closeButton;

        public AboutPopUp()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.logoPictureBox = new PictureBox();
            this.nameLabel = new Label();
            this.versionLabel = new Label();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = Resources.ADI_Logo_AWP_Tagline_RGB_Solid_crop;
            this.logoPictureBox.Location = new Point(12, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(296, 60);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.nameLabel.Location = new Point(12, 80);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(296, 20);
            this.nameLabel.Text = "AD7606 Family Software Model";
            this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.versionLabel.Location = new Point(12, 102);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new Size(296, 20);
            this.versionLabel.Text = CommonConstants.currentVersion;
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(122, 132);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 25);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "OK";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // AboutPopUp
            // 
            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(320, 169);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = Resources.adi_arrow_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutPopUp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// A message with a picture that shows what to do, e.g. how to select items before deleting
    /// them. Shown modally; OK or Esc closes it.
    /// </summary>
    public class MyPicBox : Form
    {
        private Label label_text;
        private PictureBox pictureBox1;
        private Button button_ok;

        public MyPicBox()
        {
            InitializeComponent();
            Text = Properties.Resources.login_note;
            button_ok.Text = Properties.Resources.ci_btn_ok;
            Icon = Properties.Resources.cyveTix;
        }

        /// <summary>
        /// Sets the message and the picture, and sizes the dialog to fit the picture (at least
        /// 320 pixels wide).
        /// </summary>
        public void SetParam(string text, Image picture)
        {
            label_text.Text = text;
            pictureBox1.Image = picture;
            int w = 320;
            int h = 0;
            if (picture != null)
            {
                // The dialog is the picture width plus 12 pixels each side, at least 320: a
                // 400-pixel picture gives 424.
                w = Math.Max(w, picture.Width + 24);
                h = picture.Height;
            }
            label_text.SetBounds(12, 12, w - 24, 40);
            pictureBox1.SetBounds(12, 60, w - 24, h);
            pictureBox1.Visible = picture != null;
            // The button sits 12 pixels below the picture, or at y 60 when there is none; the
            // dialog ends 12 pixels below the button.
            button_ok.Location = new Point(w - 12 - button_ok.Width, 60 + h + (h > 0 ? 12 : 0));
            ClientSize = new Size(w, button_ok.Bottom + 12);
            common.setFont(this);
        }

        /// <summary>
        /// OK is both accept and cancel button, so Enter and Esc both close with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_text = new Label();
            this.pictureBox1 = new PictureBox();
            this.button_ok = new Button();
            this.SuspendLayout();
            // label_text
            this.label_text.Name = "label_text";
            this.label_text.TextAlign = ContentAlignment.MiddleLeft;
            // pictureBox1
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabStop = false;
            // button_ok
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(88, 28);
            this.button_ok.TabIndex = 0;
            // MyPicBox
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_ok;
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyPicBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 100);
            this.ResumeLayout(false);
        }
    }
}

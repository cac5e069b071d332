/*
 * Shows a borderless waiting window with a message label, a stretched animation image and a Cancel
 * button that starts hidden. Callers create it with a message or with a control to center over,
 * then switch the animation and the button on or off through write-only properties. The only state
 * it hands back is Stop, which the Cancel click sets to true before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartKeyTool
{
    public class ProgressForm : Form
    {
        private Label progressLabel;
        private PictureBox progressPictureBox;
        private Button cancelButton;
        private System.ComponentModel.IContainer components = null;

        public ProgressForm(string text)
        {
            InitializeComponent();
            progressLabel.Text = text;
        }

        /// <summary>
        /// A progress form shown over the control it waits for.
        /// </summary>
        public ProgressForm(Control owner)
            : this(string.Empty)
        {
            // InitializeComponent sets CenterParent, so the position must be switched to Manual or
            // the Location computed next would be ignored.
            StartPosition = FormStartPosition.Manual;
            Rectangle area = owner.RectangleToScreen(owner.ClientRectangle);
            // Centers the form on the owner's client area in screen coordinates: an area at (100,
            // 50) sized 400 by 200 and a 394 by 68 form give (103, 116).
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }

        public string LabelText
        {
            get
            {
                return this.progressLabel.Text;
            }
            set
            {
                this.progressLabel.Text = value;
            }
        }

        /// <summary>
        /// The running animation shows while the length of the wait is unknown.
        /// </summary>
        public bool IsMarquee
        {
            set
            {
                progressPictureBox.Visible = value;
            }
        }

        /// <summary>
        /// Without its Cancel button the form waits until it is closed.
        /// </summary>
        public bool DisableButton
        {
            set
            {
                cancelButton.Visible = !value;
            }
        }

        /// <summary>
        /// Set when the wait is over, by the Cancel button or by the caller.
        /// </summary>
        public bool Stop { get; set; }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Stop = true;
            Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressLabel = new System.Windows.Forms.Label();
            this.progressPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(12, 18);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(41, 12);
            this.progressLabel.TabIndex = 0;
            this.progressLabel.Text = "label1";
            // 
            // progressPictureBox
            // 
            this.progressPictureBox.Image = global::SmartKeyTool.Properties.Resources.Progress;
            this.progressPictureBox.Location = new System.Drawing.Point(14, 43);
            this.progressPictureBox.Name = "progressPictureBox";
            this.progressPictureBox.Size = new System.Drawing.Size(368, 13);
            this.progressPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.progressPictureBox.TabIndex = 1;
            this.progressPictureBox.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(307, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(394, 68);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.progressPictureBox);
            this.Controls.Add(this.progressLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            ((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Small borderless window with one message, shown while the program searches for a board
    /// and when the interface asks for a restart.
    /// </summary>
    public class SpashScreen : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_Message;

        public SpashScreen()
        {
            InitializeComponent();
        }

        //
        // Shows the given text in the window
        //
        public void SetMessage(string message)
        {
            label_Message.Text = message;
        }

        //
        // The window paints only when its pending window events are handled, and the program
        // refreshes it while it is still busy loading, so they are handled here
        //
        public override void Refresh()
        {
            base.Refresh();
            Application.DoEvents();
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
            this.label_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(0, 0);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(440, 140);
            this.label_Message.TabIndex = 0;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 140);
            this.Controls.Add(this.label_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "SpashScreen";
            this.ShowInTaskbar = false;
            this.Text = "OBDEREN4296-1 Demo GUI";
            this.ResumeLayout(false);

        }
    }
}

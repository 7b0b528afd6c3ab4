using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BitControls
{
    public class SingleBitControl : UserControl
    {
		private ChipObjects.BitField _bitField;
		private System.Windows.Forms.FlowLayoutPanel flowLayout;

		#region Vendor supplied stuff
		private System.ComponentModel.IContainer components = null;

		// Constructor
		public SingleBitControl()
		{
			InitializeComponent();
		}

		//
		// Supply a bit field and the colour its LED lights in
		//
		public void Configure(ChipObjects.BitField bitField, Color color)
		{
			this.label.Text = bitField.Name;
			_bitField = bitField;
			this.Tag = bitField;
			indicator.Color = color;

			// A field of a read-only register doesn't react to clicks
			if(bitField.Register.ReadWriteMode != "ro")
			{
				indicator.Click += new EventHandler(OnUserClick);
				label.Click += new EventHandler(OnUserClick);
			}

			UpdateIndicator();
		}

		//
		// Called when the user clicks the bit. Responds by writing
		// the flipped bit to the backing register.
		//
		private void OnUserClick(object Sender, EventArgs e)
		{
			if(_bitField.Value != 0)
				_bitField.Write(0);
			else
				_bitField.Write(1);
		}

		//
		// The text shown beside the LED
		//
		public override string Text
		{
			get
			{
				return label.Text;
			}
			set
			{
				label.Text = value;
			}
		}

		public string FieldName
		{
			get
			{
				return _bitField.Name;
			}
		}

		//
		// Lights the LED from the value inside the chip
		//
		public void UpdateIndicator()
		{
			indicator.On = _bitField.Value != 0;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//
		// GUI Designer code
		//
		private void InitializeComponent()
		{
			this.flowLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.indicator = new Bulb.LedBulb();
			this.label = new System.Windows.Forms.Label();
			this.flowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayout
			// 
			this.flowLayout.AutoSize = true;
			this.flowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayout.BackColor = System.Drawing.Color.Transparent;
			this.flowLayout.Controls.Add(this.indicator);
			this.flowLayout.Controls.Add(this.label);
			this.flowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayout.Location = new System.Drawing.Point(0, 0);
			this.flowLayout.Name = "flowLayout";
			this.flowLayout.Size = new System.Drawing.Size(76, 20);
			this.flowLayout.TabIndex = 0;
			// 
			// indicator
			// 
			this.indicator.Location = new System.Drawing.Point(1, 1);
			this.indicator.Margin = new System.Windows.Forms.Padding(1);
			this.indicator.Name = "indicator";
			this.indicator.On = false;
			this.indicator.Size = new System.Drawing.Size(18, 18);
			this.indicator.TabIndex = 8;
			// 
			// label
			// 
			this.label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(21, 3);
			this.label.Margin = new System.Windows.Forms.Padding(1);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(50, 13);
			this.label.TabIndex = 5;
			this.label.Text = "Bit Name";
			// 
			// SingleBitControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flowLayout);
			this.Name = "SingleBitControl";
			this.Size = new System.Drawing.Size(76, 20);
			this.flowLayout.ResumeLayout(false);
			this.flowLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public Label label;
		private Bulb.LedBulb indicator;
		#endregion
	}
}

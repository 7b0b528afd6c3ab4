using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BitControls
{
    public class MultiBitControl : UserControl
    {
		private ChipObjects.BitField _bitField;
		private string _oldStrValue;
		private System.Windows.Forms.FlowLayoutPanel flowLayout;

		#region Vendor supplied stuff
		private System.ComponentModel.IContainer components = null;

		// Constructor
		public MultiBitControl()
		{
			InitializeComponent();
		}

		//
		// Supply a textbox and bit field pair for easy initialization
		//
		public void Configure(ChipObjects.BitField bitField)
		{
			this.label.Text = bitField.Name;
			_bitField = bitField;
			this.Tag = bitField;

			// Next configure the field widget
			UInt16 bits = bitField.BitMask;
			UInt16 maxSelectValue = (UInt16) (bits >> ChipObjects.Helpers.BitMaskToBitShift(bits)); // number of allowable bits to select
			for(int option = 0; option <= maxSelectValue; option++)
			{
				indicator.Items.Add(option.ToString());
			}
			indicator.Text = _bitField.Value.ToString();
			if(bitField.Register.ReadWriteMode == "ro")
			{
				indicator.Enabled = false;
			}
			else
			{
				indicator.SelectionChangeCommitted += new EventHandler(OnUserChange);
			}

			UpdateIndicator();
		}

		//
		// Called by the control when the user changes the contents
		// with the cursor. Responds by updating the backing register.
		//
		private void OnUserChange(object Sender, EventArgs e)
		{
			string selectedNum = indicator.SelectedItem.ToString();
			UInt16 oldValue = _bitField.Value;
			UInt16 newValue = oldValue;
			try
			{
				newValue = Convert.ToUInt16(selectedNum);
			}
			catch { }
			_bitField.Write(newValue);

			// Send control back to main window for direct keyboard control
			indicator.Parent.Focus();
		}

		public string FieldName
		{
			get
			{
				return _bitField.Name;
			}
		}

		public string Type
		{
			get
			{
				return "MultiBit"; // because we've got multiple values we want to select
			}
		}

		public UInt16 Indicated
		{
			get
			{
				// Typed text that is no number reads as the complement of the field's value, so
				// UpdateIndicator puts the value back
				UInt16 indicated;
				return UInt16.TryParse(indicator.Text, out indicated) ? indicated : (UInt16) ~_bitField.Value;
			}
			set
			{
				indicator.Text = value.ToString();
			}
		}

		//
		// If the widget is being used to display the value inside a chip
		// and doesn't represent what the user has typed into it.
		//
		public void UpdateIndicator()
		{
			if(this.Indicated != _bitField.Value)
			{
				indicator.Text = _bitField.Value.ToString();
			}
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
			this.label = new System.Windows.Forms.Label();
			this.indicator = new System.Windows.Forms.ComboBox();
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
			this.flowLayout.Size = new System.Drawing.Size(139, 23);
			this.flowLayout.TabIndex = 0;
			// 
			// label
			// 
			this.label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(88, 5);
			this.label.Margin = new System.Windows.Forms.Padding(1);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(50, 13);
			this.label.TabIndex = 5;
			this.label.Text = "Bit Name";
			// 
			// indicator
			// 
			this.indicator.FormattingEnabled = true;
			this.indicator.Location = new System.Drawing.Point(1, 1);
			this.indicator.Margin = new System.Windows.Forms.Padding(1);
			this.indicator.Name = "indicator";
			this.indicator.Size = new System.Drawing.Size(85, 21);
			this.indicator.TabIndex = 8;
			// 
			// MultiBitControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flowLayout);
			this.Name = "MultiBitControl";
			this.Size = new System.Drawing.Size(139, 23);
			this.flowLayout.ResumeLayout(false);
			this.flowLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public Label label;
		private ComboBox indicator;
		#endregion
	}
}

/*
 * Wraps one docked, auto-scrolling TableLayoutPanel in a user control and hands it out through
 * Table, so callers add the register panels and set the rows and columns themselves; the control
 * sets no cells of its own.
 */
using System.Windows.Forms;

namespace NorreVo
{
    /// <summary>
    /// Holds the Global register table of the Registers tab. Form1 fills Table with one panel per
    /// register and arranges it from the chip's "Global" layout key.
    /// </summary>
    public class GlobalRegisterSet : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel table_Global;

        public GlobalRegisterSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the live panel held in the field, so anything added through it shows at once.
        /// </summary>
        public TableLayoutPanel Table
        {
            get { return table_Global; }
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
            this.table_Global = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // table_Global
            // 
            this.table_Global.AutoScroll = true;
            this.table_Global.BackColor = System.Drawing.Color.Thistle;
            this.table_Global.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.table_Global.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_Global.Location = new System.Drawing.Point(0, 0);
            this.table_Global.Name = "table_Global";
            this.table_Global.Size = new System.Drawing.Size(517, 960);
            this.table_Global.TabIndex = 0;
            // 
            // GlobalRegisterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table_Global);
            this.Name = "GlobalRegisterSet";
            this.Size = new System.Drawing.Size(517, 960);
            this.ResumeLayout(false);

        }
    }
}

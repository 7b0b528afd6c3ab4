namespace NorreVo
{
    partial class GlobalHUD
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Board = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Product = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Firmware = new System.Windows.Forms.Label();
            this.groupBox_Faults = new System.Windows.Forms.GroupBox();
            this.table_Faults = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_IO = new System.Windows.Forms.GroupBox();
            this.table_IO = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.slideToggle_AutoPinDrive = new CustomControls.SlideToggle();
            this.groupBox_Faults.SuspendLayout();
            this.groupBox_IO.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Title.Location = new System.Drawing.Point(3, 3);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(67, 24);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "Global";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Board:";
            // 
            // label_Board
            // 
            this.label_Board.AutoSize = true;
            this.label_Board.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Board.Location = new System.Drawing.Point(95, 38);
            this.label_Board.Name = "label_Board";
            this.label_Board.Size = new System.Drawing.Size(15, 20);
            this.label_Board.TabIndex = 2;
            this.label_Board.Text = "?";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Product:";
            // 
            // label_Product
            // 
            this.label_Product.AutoSize = true;
            this.label_Product.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Product.Location = new System.Drawing.Point(95, 62);
            this.label_Product.Name = "label_Product";
            this.label_Product.Size = new System.Drawing.Size(15, 20);
            this.label_Product.TabIndex = 4;
            this.label_Product.Text = "?";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Firmware:";
            // 
            // label_Firmware
            // 
            this.label_Firmware.AutoSize = true;
            this.label_Firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Firmware.Location = new System.Drawing.Point(95, 86);
            this.label_Firmware.Name = "label_Firmware";
            this.label_Firmware.Size = new System.Drawing.Size(15, 20);
            this.label_Firmware.TabIndex = 6;
            this.label_Firmware.Text = "?";
            // 
            // groupBox_Faults
            // 
            this.groupBox_Faults.Controls.Add(this.table_Faults);
            this.groupBox_Faults.Location = new System.Drawing.Point(8, 115);
            this.groupBox_Faults.Name = "groupBox_Faults";
            this.groupBox_Faults.Size = new System.Drawing.Size(224, 92);
            this.groupBox_Faults.TabIndex = 7;
            this.groupBox_Faults.TabStop = false;
            this.groupBox_Faults.Text = "Global Fault Events";
            // 
            // table_Faults
            // 
            this.table_Faults.ColumnCount = 2;
            this.table_Faults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_Faults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_Faults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_Faults.Location = new System.Drawing.Point(3, 16);
            this.table_Faults.Margin = new System.Windows.Forms.Padding(2);
            this.table_Faults.Name = "table_Faults";
            this.table_Faults.RowCount = 3;
            this.table_Faults.Size = new System.Drawing.Size(218, 73);
            this.table_Faults.TabIndex = 0;
            // 
            // groupBox_IO
            // 
            this.groupBox_IO.Controls.Add(this.table_IO);
            this.groupBox_IO.Location = new System.Drawing.Point(8, 213);
            this.groupBox_IO.Name = "groupBox_IO";
            this.groupBox_IO.Size = new System.Drawing.Size(224, 149);
            this.groupBox_IO.TabIndex = 8;
            this.groupBox_IO.TabStop = false;
            this.groupBox_IO.Text = "I/O Status";
            // 
            // table_IO
            // 
            this.table_IO.ColumnCount = 2;
            this.table_IO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_IO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_IO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_IO.Location = new System.Drawing.Point(3, 16);
            this.table_IO.Margin = new System.Windows.Forms.Padding(2);
            this.table_IO.Name = "table_IO";
            this.table_IO.RowCount = 5;
            this.table_IO.Size = new System.Drawing.Size(218, 130);
            this.table_IO.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 375);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "Auto Pin Drive:";
            // 
            // slideToggle_AutoPinDrive
            // 
            this.slideToggle_AutoPinDrive.AutoCheck = false;
            this.slideToggle_AutoPinDrive.Location = new System.Drawing.Point(140, 373);
            this.slideToggle_AutoPinDrive.Name = "slideToggle_AutoPinDrive";
            this.slideToggle_AutoPinDrive.Size = new System.Drawing.Size(48, 24);
            this.slideToggle_AutoPinDrive.TabIndex = 10;
            // 
            // GlobalHUD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Board);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Product);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Firmware);
            this.Controls.Add(this.groupBox_Faults);
            this.Controls.Add(this.groupBox_IO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.slideToggle_AutoPinDrive);
            this.Name = "GlobalHUD";
            this.Size = new System.Drawing.Size(243, 405);
            this.groupBox_Faults.ResumeLayout(false);
            this.groupBox_IO.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Board;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Product;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_Firmware;
        private System.Windows.Forms.GroupBox groupBox_Faults;
        private System.Windows.Forms.TableLayoutPanel table_Faults;
        private System.Windows.Forms.GroupBox groupBox_IO;
        private System.Windows.Forms.TableLayoutPanel table_IO;
        private System.Windows.Forms.Label label4;
        private CustomControls.SlideToggle slideToggle_AutoPinDrive;
    }
}

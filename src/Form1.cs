/*
 * A two-step window: the first button fills the customers business object, and the second saves
 * its contents to an Excel file the user picks. The export button starts disabled and is enabled
 * only after a fill, so both steps run in order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MicroFour.StrataFrame.Data;
using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Tools;


namespace ExcelHelperSample
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : MicroFour.StrataFrame.UI.Windows.Forms.StandardForm
	{
		private MicroFour.StrataFrame.UI.Windows.Forms.Button cmdExport;
		private MicroFour.StrataFrame.UI.Windows.Forms.Button cmdLoadBO;
		private CustomersBO customersBO1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdExport = new MicroFour.StrataFrame.UI.Windows.Forms.Button();
			this.cmdLoadBO = new MicroFour.StrataFrame.UI.Windows.Forms.Button();
			this.customersBO1 = new CustomersBO(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// cmdExport
			// 
			this.cmdExport.Enabled = false;
			this.cmdExport.Location = new System.Drawing.Point(12, 44);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.ParentContainer = this;
			this.cmdExport.Size = new System.Drawing.Size(184, 23);
			this.cmdExport.TabIndex = 0;
			this.cmdExport.Text = "Step 2 - Export to Excel";
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			// 
			// cmdLoadBO
			// 
			this.cmdLoadBO.Location = new System.Drawing.Point(12, 15);
			this.cmdLoadBO.Name = "cmdLoadBO";
			this.cmdLoadBO.ParentContainer = this;
			this.cmdLoadBO.Size = new System.Drawing.Size(184, 23);
			this.cmdLoadBO.TabIndex = 1;
			this.cmdLoadBO.Text = "Step 1 - Load Business Object";
			this.cmdLoadBO.Click += new System.EventHandler(this.cmdLoadBO_Click);
			// 
			// customersBO1
			// 
			this.customersBO1.ParentContainer = this;
			this.customersBO1.SynchronizingObject = this;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xls";
			this.saveFileDialog1.Filter = "Excel Document|*.xls";
			this.saveFileDialog1.Title = "Excel Output Document";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "xls";
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "Excel Documents|*.xls";
			this.openFileDialog1.Title = "Select Excel Database";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(211, 82);
			this.Controls.Add(this.cmdLoadBO);
			this.Controls.Add(this.cmdExport);
			this.Name = "Form1";
			this.PrimaryBusinessObject = this.customersBO1;
			this.ShowInTaskbar = true;
			this.Text = "ExcelHelper";
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();
		}

		#region "Events"

		private void cmdLoadBO_Click(object sender, System.EventArgs e)
		{
			//Populate the BO with the top 100 customers
			customersBO1.FillTop100();
			// Unlocked here, after the fill, so exporting cannot run against a business object
			// that was never loaded.
			this.cmdExport.Enabled = true;
		}

		private void cmdExport_Click(object sender, System.EventArgs e)
		{
			// If the dialog is cancelled, no file is written.
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				ExcelHelper.ExportToExcel(customersBO1, saveFileDialog1.FileName);
			}
		}

		#endregion

		}
}

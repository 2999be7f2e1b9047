/*
 * Shows a read-only balance report: on Load it fetches every account's balance from
 * Conta.GetAllSaldo, puts the currency-formatted sum in the total box and binds the same list to a
 * grid whose CONTA and SALDO columns read the Conta and Saldo properties.
 */
using DataLayer.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace SistemaControleOrcamentario {
	public class RelContaSaldo : Form {
		private System.ComponentModel.IContainer components;
		private DataGridView dgContaSaldo;
		private DataGridViewTextBoxColumn CONTA;
		private DataGridViewTextBoxColumn SALDO;
		private TextBox txtTotal;
		private Label label3;
		public RelContaSaldo() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs only on the form's Load event, wired at the end of InitializeComponent, so the
		/// query happens just before first display and not in the constructor.
		/// </summary>
		private void RelContaSaldo_Load(object sender, EventArgs e) {
			var contas=Conta.GetAllSaldo();
			// The grand total sums every account's Saldo, so negative balances reduce it. For 500
			// and -120 it is 380.
			this.txtTotal.Text=contas.Sum(p => p.Saldo).ToString("c");
			this.dgContaSaldo.DataSource = contas;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			DataGridViewCellStyle dataGridViewCellStyle1=new DataGridViewCellStyle();
			ComponentResourceManager resources=new ComponentResourceManager(typeof(RelContaSaldo));
			this.dgContaSaldo=new DataGridView();
			this.CONTA=new DataGridViewTextBoxColumn();
			this.SALDO=new DataGridViewTextBoxColumn();
			this.txtTotal=new TextBox();
			this.label3=new Label();
			((ISupportInitialize)dgContaSaldo).BeginInit();
			this.SuspendLayout();

			dgContaSaldo.AllowUserToAddRows=false;
			dgContaSaldo.AllowUserToDeleteRows=false;
			dgContaSaldo.AllowUserToResizeColumns=false;
			dgContaSaldo.AllowUserToResizeRows=false;
			dgContaSaldo.Anchor=(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			dgContaSaldo.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgContaSaldo.Columns.AddRange(new DataGridViewColumn[] {
		this.CONTA, 
			this.SALDO});
			dgContaSaldo.Enabled=false;
			dgContaSaldo.Location=new Point(0, 0);
			dgContaSaldo.Margin=new Padding(4);
			dgContaSaldo.MultiSelect=false;
			dgContaSaldo.Name="dgContaSaldo";
			dgContaSaldo.ReadOnly=true;
			dgContaSaldo.ScrollBars=ScrollBars.None;
			dgContaSaldo.Size=new Size(402, 214);
			dgContaSaldo.TabIndex=0;

			this.CONTA.DataPropertyName="Conta";
			this.CONTA.HeaderText="CONTA";
			this.CONTA.Name="CONTA";
			this.CONTA.ReadOnly=true;
			this.CONTA.Width=200;

			this.SALDO.DataPropertyName="Saldo";
			dataGridViewCellStyle1.Format="C2";
			dataGridViewCellStyle1.NullValue=null;
			this.SALDO.DefaultCellStyle=dataGridViewCellStyle1;
			this.SALDO.HeaderText="SALDO";
			this.SALDO.Name="SALDO";
			this.SALDO.ReadOnly=true;
			this.SALDO.Width=150;
			this.txtTotal.Anchor=(AnchorStyles.Bottom | AnchorStyles.Right);
			this.txtTotal.Location=new Point(246, 235);
			this.txtTotal.Name="txtTotal";
			this.txtTotal.ReadOnly=true;
			this.txtTotal.Size=new Size(156, 22);
			this.txtTotal.TabIndex=12;
			this.txtTotal.TabStop=false;
			this.txtTotal.TextAlign=HorizontalAlignment.Right;
			this.label3.Anchor=(AnchorStyles.Bottom | AnchorStyles.Right);
			this.label3.AutoSize=true;
			this.label3.Location=new Point(171, 238);
			this.label3.Name="label3";
			this.label3.Size=new Size(51, 16);
			this.label3.TabIndex=11;
			this.label3.Text="TOTAL";
			this.AutoScaleDimensions=new SizeF(8F, 16F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.ClientSize=new Size(415, 269);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dgContaSaldo);
			this.Font=new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Icon=((Icon)(resources.GetObject("$this.Icon")));
			this.Location=new Point(0, 60);
			this.Margin=new Padding(4);
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="RelContaSaldo";
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.Manual;
			this.Text="RelContaSaldo";
			this.Load+=new EventHandler(this.RelContaSaldo_Load);
			((ISupportInitialize)dgContaSaldo).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

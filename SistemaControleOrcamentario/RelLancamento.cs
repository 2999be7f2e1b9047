/*
 * Lists every Lancamento in a grid sorted by payment date, with boxes for the incoming, outgoing
 * and net totals. The constructor builds the controls and then calls CarregarGrid. That call must
 * come after InitializeComponent, because CarregarGrid writes into the text boxes and grid that
 * InitializeComponent creates. The data loads once per form instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataLayer.Model;
namespace SistemaControleOrcamentario {
	public class RelLancamento : Form {
		private System.ComponentModel.IContainer components;
		private DataGridView dataGridView1;
		private Label label1;
		private TextBox txtSaida;
		private Label label2;
		private TextBox txtEntrada;
		private TextBox txtTotal;
		private Label label3;
		private DataGridViewTextBoxColumn Vencimento;
		private DataGridViewTextBoxColumn Pagamento;
		private DataGridViewTextBoxColumn Descricao;
		private DataGridViewTextBoxColumn Categoria;
		private DataGridViewTextBoxColumn Valor;
		private DataGridViewTextBoxColumn ID;
		public RelLancamento() {
			this.InitializeComponent();
			CarregarGrid();
		}

		private void CarregarGrid() {
			// ToList makes GetAll run once, so the three totals and the grid all use the same
			// sorted snapshot.
			var lancamentos=Lancamento.GetAll().OrderBy(p => p.DataPagamento).ToList();
			// Sign decides the bucket: positive is ENTRADA, negative is SAÍDA, and zero goes in
			// neither. SAÍDA shows as a negative amount. "c" formats with the current culture.
			txtEntrada.Text=lancamentos.Where(p => p.Valor>0M).Sum(y => y.Valor).ToString("c");
			txtSaida.Text=lancamentos.Where(p => p.Valor<0M).Sum(y => y.Valor).ToString("c");
			// Total equals entrada plus saída. For 100 and -30 it is 70.
			txtTotal.Text=lancamentos.Sum(y => y.Valor).ToString("c");

			// Each column reads the property named in its DataPropertyName, so the hidden ID
			// column still holds every row's ID value.
			dataGridView1.DataSource=lancamentos;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			DataGridViewCellStyle dataGridViewCellStyle1=new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2=new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3=new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4=new DataGridViewCellStyle();
			ComponentResourceManager resources=new ComponentResourceManager(typeof(RelLancamento));
			this.dataGridView1=new DataGridView();
			this.Vencimento=new DataGridViewTextBoxColumn();
			this.Pagamento=new DataGridViewTextBoxColumn();
			this.Descricao=new DataGridViewTextBoxColumn();
			this.Categoria=new DataGridViewTextBoxColumn();
			this.Valor=new DataGridViewTextBoxColumn();
			this.ID=new DataGridViewTextBoxColumn();
			this.label1=new Label();
			this.txtSaida=new TextBox();
			this.label2=new Label();
			this.txtEntrada=new TextBox();
			this.txtTotal=new TextBox();
			this.label3=new Label();
			((ISupportInitialize)dataGridView1).BeginInit();
			this.SuspendLayout();
			dataGridView1.AllowUserToAddRows=false;
		dataGridView1.Anchor=(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
		dataGridView1.BorderStyle=BorderStyle.Fixed3D;
		dataGridView1.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
		this.Vencimento, 
			this.Pagamento, 
			this.Descricao, 
			this.Categoria, 
			this.Valor, 
			this.ID});
			dataGridView1.Location=new Point(2, 2);
			dataGridView1.Margin=new Padding(5);
			dataGridView1.Name="dataGridView1";
			dataGridView1.Size=new Size(958, 292);
			dataGridView1.TabIndex=3;
			dataGridView1.VirtualMode=true;

			this.Vencimento.DataPropertyName="DataVencimento";
			dataGridViewCellStyle1.Format="d";
			this.Vencimento.DefaultCellStyle=dataGridViewCellStyle1;
			this.Vencimento.HeaderText="VENCIMENTO";
			this.Vencimento.Name="Vencimento";

			this.Pagamento.DataPropertyName="DataPagamento";
			dataGridViewCellStyle2.Format="d";
			dataGridViewCellStyle2.NullValue=null;
			this.Pagamento.DefaultCellStyle=dataGridViewCellStyle2;
			this.Pagamento.HeaderText="PAGAMENTO";
			this.Pagamento.Name="Pagamento";

			this.Descricao.DataPropertyName="Descricao";
			dataGridViewCellStyle3.WrapMode=DataGridViewTriState.True;
			this.Descricao.DefaultCellStyle=dataGridViewCellStyle3;
			this.Descricao.FillWeight=250F;
			this.Descricao.HeaderText="DESCRIÇÃO";
			this.Descricao.Name="Descricao";
			this.Descricao.Width=250;

			this.Categoria.DataPropertyName="Categoria";
			this.Categoria.HeaderText="CATEGORIA";
			this.Categoria.Name="Categoria";
			this.Categoria.Width=250;

			this.Valor.DataPropertyName="Valor";
			dataGridViewCellStyle4.Format="C2";
			dataGridViewCellStyle4.NullValue=null;
			this.Valor.DefaultCellStyle=dataGridViewCellStyle4;
			this.Valor.HeaderText="VALOR";
			this.Valor.Name="Valor";

			this.ID.DataPropertyName="ID";
			this.ID.HeaderText="ID";
			this.ID.Name="ID";
			this.ID.ReadOnly=true;
			this.ID.Visible=false;
			this.label1.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.label1.AutoSize=true;
			this.label1.Location=new Point(196, 305);
			this.label1.Name="label1";
			this.label1.Size=new Size(48, 16);
			this.label1.TabIndex=4;
			this.label1.Text="SAÍDA";
			this.txtSaida.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtSaida.Location=new Point(250, 302);
			this.txtSaida.Name="txtSaida";
			this.txtSaida.ReadOnly=true;
			this.txtSaida.Size=new Size(156, 22);
			this.txtSaida.TabIndex=5;
			this.txtSaida.TextAlign=HorizontalAlignment.Right;
			this.label2.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.label2.AutoSize=true;
			this.label2.Location=new Point(431, 305);
			this.label2.Name="label2";
			this.label2.Size=new Size(69, 16);
			this.label2.TabIndex=6;
			this.label2.Text="ENTRADA";
			this.txtEntrada.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtEntrada.Location=new Point(506, 302);
			this.txtEntrada.Name="txtEntrada";
			this.txtEntrada.ReadOnly=true;
			this.txtEntrada.Size=new Size(156, 22);
			this.txtEntrada.TabIndex=8;
			this.txtEntrada.TextAlign=HorizontalAlignment.Right;
			this.txtTotal.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtTotal.Location=new Point(743, 302);
			this.txtTotal.Name="txtTotal";
			this.txtTotal.ReadOnly=true;
			this.txtTotal.Size=new Size(156, 22);
			this.txtTotal.TabIndex=10;
			this.txtTotal.TextAlign=HorizontalAlignment.Right;
			this.label3.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.label3.AutoSize=true;
			this.label3.Location=new Point(668, 305);
			this.label3.Name="label3";
			this.label3.Size=new Size(51, 16);
			this.label3.TabIndex=9;
			this.label3.Text="TOTAL";
			this.AutoScaleDimensions=new SizeF(8F, 16F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.ClientSize=new Size(961, 324);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtEntrada);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSaida);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Font=new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Icon=((Icon)(resources.GetObject("$this.Icon")));
			this.Location=new Point(0, 60);
			this.Margin=new Padding(4);
			this.Name="RelLancamento";
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.Manual;
			this.Text="RelLancamento";
			((ISupportInitialize)dataGridView1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

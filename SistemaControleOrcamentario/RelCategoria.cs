/*
 * Shows all categories in a read-only grid that fills the form. When the form loads, the grid is
 * bound to Categoria.GetAll(). Each column matches a property by its DataPropertyName, and ID and
 * CategoriaPai stay hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataLayer.Model;
namespace SistemaControleOrcamentario {
	public class RelCategoria : Form {
		private System.ComponentModel.IContainer components;
		private DataGridView dgCategorias;
		private DataGridViewTextBoxColumn Descricao;
		private DataGridViewTextBoxColumn DescricaoCompleta;
		private DataGridViewTextBoxColumn ID;
		private DataGridViewTextBoxColumn CategoriaPai;
		private DataGridViewTextBoxColumn TipoLancamento;
		public RelCategoria() {
			this.InitializeComponent();
		}



		private void RelCategoria_Load(object sender, EventArgs e) {
			// The grid is disabled, so the rows can be seen but not selected or edited.
			dgCategorias.DataSource=Categoria.GetAll();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			ComponentResourceManager resources=new ComponentResourceManager(typeof(RelCategoria));
			this.dgCategorias=new DataGridView();
			this.Descricao=new DataGridViewTextBoxColumn();
			this.DescricaoCompleta=new DataGridViewTextBoxColumn();
			this.ID=new DataGridViewTextBoxColumn();
			this.CategoriaPai=new DataGridViewTextBoxColumn();
			this.TipoLancamento=new DataGridViewTextBoxColumn();
			((ISupportInitialize)dgCategorias).BeginInit();
			this.SuspendLayout();

			dgCategorias.AllowUserToAddRows=false;
		dgCategorias.AllowUserToDeleteRows=false;
		dgCategorias.AllowUserToResizeColumns=false;
		dgCategorias.AllowUserToResizeRows=false;
		dgCategorias.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgCategorias.Columns.AddRange(new DataGridViewColumn[] {
		this.Descricao, 
			this.DescricaoCompleta, 
			this.ID, 
			this.CategoriaPai, 
			this.TipoLancamento});
			dgCategorias.Dock=DockStyle.Fill;
			dgCategorias.Enabled=false;
			dgCategorias.Location=new Point(0, 0);
			dgCategorias.Margin=new Padding(4);
			dgCategorias.MultiSelect=false;
			dgCategorias.Name="dgCategorias";
			dgCategorias.ReadOnly=true;
			dgCategorias.Size=new Size(602, 335);
			dgCategorias.TabIndex=1;

			this.Descricao.DataPropertyName="Descricao";
			this.Descricao.HeaderText="CATEGORIA";
			this.Descricao.Name="Descricao";
			this.Descricao.ReadOnly=true;
			this.Descricao.Width=150;

			this.DescricaoCompleta.DataPropertyName="DescricaoCompleta";
			this.DescricaoCompleta.HeaderText="HIERARQUIA";
			this.DescricaoCompleta.Name="DescricaoCompleta";
			this.DescricaoCompleta.ReadOnly=true;
			this.DescricaoCompleta.Width=300;

			this.ID.DataPropertyName="ID";
			this.ID.HeaderText="ID";
			this.ID.Name="ID";
			this.ID.ReadOnly=true;
			this.ID.Visible=false;

			this.CategoriaPai.DataPropertyName="CategoriaPai";
			this.CategoriaPai.HeaderText="CategoriaPai";
			this.CategoriaPai.Name="CategoriaPai";
			this.CategoriaPai.ReadOnly=true;
			this.CategoriaPai.Visible=false;
			this.TipoLancamento.DataPropertyName="TipoLancamento";
			this.TipoLancamento.HeaderText="TIPO";
			this.TipoLancamento.Name="TipoLancamento";
			this.TipoLancamento.ReadOnly=true;
			this.AutoScaleDimensions=new SizeF(8F, 16F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.ClientSize=new Size(602, 335);
			this.Controls.Add(this.dgCategorias);
			this.Font=new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Icon=((Icon)(resources.GetObject("$this.Icon")));
			this.Location=new Point(0, 60);
			this.Margin=new Padding(4);
			this.Name="RelCategoria";
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.Manual;
			this.Text="RelCategoria";
			this.Load+=new EventHandler(this.RelCategoria_Load);
			((ISupportInitialize)dgCategorias).EndInit();
			this.ResumeLayout(false);
		}
	}
}

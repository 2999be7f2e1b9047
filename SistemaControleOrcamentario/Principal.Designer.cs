namespace SistemaControleOrcamentario
{
    partial class Principal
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuCategorias = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaldo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLancamentos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferencia = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCategorias,
            this.mnuSaldo,
            this.mnuLancamentos,
            this.mnuTransferencia});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuCategorias
            // 
            this.mnuCategorias.Name = "mnuCategorias";
            this.mnuCategorias.Text = "CATEGORIAS";
            this.mnuCategorias.Click += new System.EventHandler(this.mnuCategorias_Click);
            // 
            // mnuSaldo
            // 
            this.mnuSaldo.Name = "mnuSaldo";
            this.mnuSaldo.Text = "SALDO";
            this.mnuSaldo.Click += new System.EventHandler(this.mnuSaldo_Click);
            // 
            // mnuLancamentos
            // 
            this.mnuLancamentos.Name = "mnuLancamentos";
            this.mnuLancamentos.Text = "LANÇAMENTOS";
            this.mnuLancamentos.Click += new System.EventHandler(this.mnuLancamentos_Click);
            // 
            // mnuTransferencia
            // 
            this.mnuTransferencia.Name = "mnuTransferencia";
            this.mnuTransferencia.Text = "TRANSFERÊNCIA";
            this.mnuTransferencia.Click += new System.EventHandler(this.mnuTransferencia_Click);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 480);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Principal";
            this.Text = "SISTEMA DE CONTROLE ORÇAMENTÁRIO";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Principal_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuCategorias;
        private System.Windows.Forms.ToolStripMenuItem mnuSaldo;
        private System.Windows.Forms.ToolStripMenuItem mnuLancamentos;
        private System.Windows.Forms.ToolStripMenuItem mnuTransferencia;
    }
}

namespace SistemaControleOrcamentario.Forms
{
    partial class Transferencia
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
            this.cbContaOrigem = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbContaDestino = new System.Windows.Forms.ComboBox();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.VALOR = new System.Windows.Forms.Label();
            this.btnLancar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbContaOrigem
            // 
            this.cbContaOrigem.FormattingEnabled = true;
            this.cbContaOrigem.Location = new System.Drawing.Point(153, 12);
            this.cbContaOrigem.Name = "cbContaOrigem";
            this.cbContaOrigem.Size = new System.Drawing.Size(329, 24);
            this.cbContaOrigem.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "CONTA ORIGEM";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "CONTA DESTINO";
            // 
            // cbContaDestino
            // 
            this.cbContaDestino.FormattingEnabled = true;
            this.cbContaDestino.Location = new System.Drawing.Point(153, 42);
            this.cbContaDestino.Name = "cbContaDestino";
            this.cbContaDestino.Size = new System.Drawing.Size(329, 24);
            this.cbContaDestino.TabIndex = 6;
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(153, 73);
            this.txtValor.Margin = new System.Windows.Forms.Padding(4);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(328, 22);
            this.txtValor.TabIndex = 9;
            this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // VALOR
            // 
            this.VALOR.AutoSize = true;
            this.VALOR.Location = new System.Drawing.Point(12, 79);
            this.VALOR.Name = "VALOR";
            this.VALOR.Size = new System.Drawing.Size(53, 16);
            this.VALOR.TabIndex = 10;
            this.VALOR.Text = "VALOR";
            // 
            // btnLancar
            // 
            this.btnLancar.Location = new System.Drawing.Point(406, 102);
            this.btnLancar.Name = "btnLancar";
            this.btnLancar.Size = new System.Drawing.Size(75, 23);
            this.btnLancar.TabIndex = 11;
            this.btnLancar.Text = "LANÇAR";
            this.btnLancar.UseVisualStyleBackColor = true;
            this.btnLancar.Click += new System.EventHandler(this.btnLancar_Click);
            // 
            // Transferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 134);
            this.Controls.Add(this.btnLancar);
            this.Controls.Add(this.VALOR);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbContaDestino);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbContaOrigem);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Transferencia";
            this.Text = "Transferencia";
            this.Load += new System.EventHandler(this.Transferencia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cbContaOrigem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbContaDestino;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label VALOR;
        private System.Windows.Forms.Button btnLancar;
    }
}

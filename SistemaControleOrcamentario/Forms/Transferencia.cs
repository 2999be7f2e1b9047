/*
 * Lets the user pick an origin account, a destination account and an amount, then records them as
 * a transfer. On load, both combo boxes are filled with accounts sorted by description. Clicking
 * the button checks the input, builds a DataLayer.Model.Transferencia from the two selected Conta
 * items and the parsed amount, and saves it.
 */
using DataLayer.Model;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SistemaControleOrcamentario.Forms
{
    public partial class Transferencia : Form
    {
        public Transferencia()
        {
            InitializeComponent();
        }

        private void Transferencia_Load(object sender, EventArgs e)
        {
            
            // Each combo gets its own list, so choosing an item in one does not move the selection
            // in the other, as would happen if they shared one data source.
            cbContaDestino.DataSource = Conta.GetAll().OrderBy(p => p.Descricao).ToList();
            cbContaOrigem.DataSource= Conta.GetAll().OrderBy(p => p.Descricao).ToList();
        }

        private void btnLancar_Click(object sender, EventArgs e)
        {
           

                // With no ValueMember, SelectedValue is the Conta item itself. The amount is read in
                // the current culture; empty or non-numeric text, or no account, is reported and
                // nothing is saved.
                if (cbContaOrigem.SelectedValue == null || cbContaDestino.SelectedValue == null)
                {
                    MessageBox.Show("SELECIONE AS CONTAS", "TRANSFERÊNCIA");
                    return;
                }
                decimal valor;
                if (!decimal.TryParse(txtValor.Text, out valor))
                {
                    MessageBox.Show("VALOR INVÁLIDO", "TRANSFERÊNCIA");
                    return;
                }
                // The namespace must be written out because this form class is also named
                // Transferencia.
                var transferencia = new DataLayer.Model.Transferencia
                {
                    ContaDestino = (Conta)cbContaDestino.SelectedValue,
                    ContaOrigem = (Conta)cbContaOrigem.SelectedValue,
                    Valor=valor
                };
                // No confirmation is shown after saving, and the fields keep their values.
                transferencia.Salvar();
            

        }
    }
}

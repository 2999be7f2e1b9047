using DataLayer.Core;
using System;
using System.Windows.Forms;

namespace SistemaControleOrcamentario
{
    /// <summary>
    /// Main window. Each screen opens inside it, below the menu.
    /// </summary>
    public partial class Principal : Form
    {
        public Principal()
        {
            InitializeComponent();
        }

        #region menu
        private void mnuCategorias_Click(object sender, EventArgs e)
        {
            AbrirTela(new RelCategoria());
        }

        private void mnuSaldo_Click(object sender, EventArgs e)
        {
            AbrirTela(new RelContaSaldo());
        }

        private void mnuLancamentos_Click(object sender, EventArgs e)
        {
            AbrirTela(new RelLancamento());
        }

        private void mnuTransferencia_Click(object sender, EventArgs e)
        {
            AbrirTela(new Forms.Transferencia());
        }

        private void AbrirTela(Form tela)
        {
            tela.MdiParent = this;
            tela.Show();
        }
        #endregion

        /// <summary>
        /// Closing the main window ends the program: the database is closed and backed up.
        /// </summary>
        private void Principal_FormClosed(object sender, FormClosedEventArgs e)
        {
            Server.CreateBackup();
        }
    }
}

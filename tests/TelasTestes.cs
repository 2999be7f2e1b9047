/*
 * Drives each screen the way a user would: through the main window's menu, then through the
 * screen's controls found by name. What the grids and text boxes show is compared with what the
 * data layer returns. The control names used here ("dgContaSaldo", "txtValor", "btnLancar" and so
 * on) must match the names the screens give their controls. Every test adds its own data without
 * clearing the database, so results are picked out by ID or compared with totals computed over
 * everything.
 */
using DataLayer.Model;
using SistemaControleOrcamentario;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Testes
{
    public class TelasTestes
    {
        #region helpers
        /// <summary>
        /// Opens the screen from the main window's menu, as a user would.
        /// </summary>
        static T Abrir<T>(string menu) where T : Form
        {
            // Each call builds a new main window, so the Single below sees only the screen opened
            // by this click.
            var principal = new Principal();
            principal.Show();
            // Items[menu] looks the menu item up by its Name, for example "mnuSaldo", and
            // PerformClick runs the same handler as a mouse click.
            principal.MainMenuStrip.Items[menu].PerformClick();
            return principal.MdiChildren.OfType<T>().Single();
        }

        static T Campo<T>(Form tela, string nome) where T : Control
        {
            // Passing true makes Find search nested containers too; Single throws if the name
            // matches no control or more than one.
            return (T)tela.Controls.Find(nome, true).Single();
        }

        static IEnumerable<object> Coluna(Form tela, string grid, string coluna)
        {
            // Cells[coluna] indexes by column name, so the name must match the grid's column, not
            // its header text.
            return Campo<DataGridView>(tela, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value);
        }
        #endregion

        [Fact]
        public void CategoriasListaAHierarquia()
        {
            var casa = new Categoria { Descricao = "CASA" };
            casa.Salvar();
            new Categoria { Descricao = "LUZ", CategoriaPai = casa }.Salvar();

            var tela = Abrir<RelCategoria>("mnuCategorias");

            // The grid must show the child with its parent, joined by " -- ".
            Assert.Contains("CASA -- LUZ", Coluna(tela, "dgCategorias", "DescricaoCompleta"));
        }

        [Fact]
        public void SaldoMostraCadaContaEOTotal()
        {
            var conta = DataLayerTestes.NovaConta();
            DataLayerTestes.Lancar(conta, 100M);
            DataLayerTestes.Lancar(conta, -30M);

            var tela = Abrir<RelContaSaldo>("mnuSaldo");

            var linhas = Campo<DataGridView>(tela, "dgContaSaldo").Rows.Cast<DataGridViewRow>();
            // The CONTA cell holds the Conta object itself, and the SALDO cell holds the decimal
            // balance, 100 − 30 = 70.
            Assert.Equal(70M, linhas.Single(r => ((Conta)r.Cells["CONTA"].Value).ID == conta.ID).Cells["SALDO"].Value);
            // The total box must show the sum of every SALDO row, in the same currency format.
            Assert.Equal(Coluna(tela, "dgContaSaldo", "SALDO").Cast<decimal>().Sum().ToString("c"), Campo<TextBox>(tela, "txtTotal").Text);
        }

        [Fact]
        public void LancamentosMostraEntradaSaidaETotal()
        {
            var conta = DataLayerTestes.NovaConta();
            DataLayerTestes.Lancar(conta, 100M);
            DataLayerTestes.Lancar(conta, -30M);
            // These values are read before the screen opens and cover every entry in the database,
            // not just the two added here.
            var valores = Lancamento.GetAll().Select(l => l.Valor).ToList();

            var tela = Abrir<RelLancamento>("mnuLancamentos");

            // Only positive values count as income and only negative ones as expenses; the total
            // is their combined sum.
            Assert.Equal(valores.Where(v => v > 0).Sum().ToString("c"), Campo<TextBox>(tela, "txtEntrada").Text);
            Assert.Equal(valores.Where(v => v < 0).Sum().ToString("c"), Campo<TextBox>(tela, "txtSaida").Text);
            Assert.Equal(valores.Sum().ToString("c"), Campo<TextBox>(tela, "txtTotal").Text);
        }

        [Fact]
        public void TransferenciaLancaAsDuasContas()
        {
            var origem = DataLayerTestes.NovaConta();
            var destino = DataLayerTestes.NovaConta();

            var tela = Abrir<SistemaControleOrcamentario.Forms.Transferencia>("mnuTransferencia");
            var cbOrigem = Campo<ComboBox>(tela, "cbContaOrigem");
            var cbDestino = Campo<ComboBox>(tela, "cbContaDestino");
            // The selection is taken from the combo's own items, matched by ID, so SelectedItem is
            // one of the objects the list holds.
            cbOrigem.SelectedItem = cbOrigem.Items.Cast<Conta>().Single(c => c.ID == origem.ID);
            cbDestino.SelectedItem = cbDestino.Items.Cast<Conta>().Single(c => c.ID == destino.ID);
            // The amount is written in the current culture's number format.
            Campo<TextBox>(tela, "txtValor").Text = 50M.ToString();
            Campo<Button>(tela, "btnLancar").PerformClick();

            var saldos = Conta.GetAllSaldo();
            // The accounts are new, so their balances come from this transfer alone: −50 at the
            // source and +50 at the destination.
            Assert.Equal(-50M, saldos.Single(s => s.Conta.ID == origem.ID).Saldo);
            Assert.Equal(50M, saldos.Single(s => s.Conta.ID == destino.ID).Saldo);
        }

        [Fact]
        public void TransferenciaSemContaOuSemValorAvisaENaoLanca()
        {
            var origem = DataLayerTestes.NovaConta();
            var tela = Abrir<SistemaControleOrcamentario.Forms.Transferencia>("mnuTransferencia");
            var cbOrigem = Campo<ComboBox>(tela, "cbContaOrigem");
            var avisos = new List<string>();
            // A warning window blocks PerformClick until it closes. The timer ticks while it is
            // open, records the title of every top-level window that is neither the main window
            // nor an MDI child, and closes it so the test can go on.
            var fechar = new Timer { Interval = 100 };
            fechar.Tick += (s, e) =>
            {
                foreach (var aviso in Application.OpenForms.Cast<Form>().Where(f => !(f is Principal) && f.MdiParent == null).ToList())
                {
                    avisos.Add(aviso.Text);
                    aviso.Close();
                }
            };
            fechar.Start();

            // First invalid case: an amount with no source account selected.
            cbOrigem.SelectedIndex = -1;
            Campo<TextBox>(tela, "txtValor").Text = 50M.ToString();
            Campo<Button>(tela, "btnLancar").PerformClick();
            cbOrigem.SelectedItem = cbOrigem.Items.Cast<Conta>().Single(c => c.ID == origem.ID);
            // Second invalid case: a source account selected but no amount.
            Campo<TextBox>(tela, "txtValor").Text = "";
            Campo<Button>(tela, "btnLancar").PerformClick();
            fechar.Stop();

            // Each invalid click must raise exactly one warning, titled TRANSFERÊNCIA.
            Assert.Equal(new[] { "TRANSFERÊNCIA", "TRANSFERÊNCIA" }, avisos);
            // Neither click may post an entry, so the new source account keeps a balance of 0.
            Assert.Equal(0M, Conta.GetAllSaldo().Single(s => s.Conta.ID == origem.ID).Saldo);
        }
    }
}

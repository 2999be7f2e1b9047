/*
 * Exercises the model classes against the shared database: saving accounts, categories, entries
 * and transfers, and reading balances, hierarchies and filtered lists back. Nothing is deleted
 * between tests, so each test creates its own accounts and looks results up by ID instead of
 * counting the whole table. The helpers are also used by the screen and backup tests.
 */
using DataLayer.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Testes
{
    public class DataLayerTestes
    {
        #region helpers
        /// <summary>
        /// The Guid in the description keeps every account distinct, however many times tests have
        /// run against the same database.
        /// </summary>
        internal static Conta NovaConta()
        {
            var conta = new Conta { Descricao = "CONTA " + Guid.NewGuid() };
            conta.Salvar();
            return conta;
        }

        /// <summary>
        /// Each call saves a new "GERAL" category of type Entrada, even for a negative valor, so
        /// only the value's sign varies between entries.
        /// </summary>
        internal static Lancamento Lancar(Conta conta, decimal valor)
        {
            var categoria = new Categoria { Descricao = "GERAL", TipoLancamento = Categoria.eTipoLancamento.Entrada };
            categoria.Salvar();
            var lancamento = new Lancamento { Descricao = "TESTE", Valor = valor, Conta = conta, Categoria = categoria, DataPagamento = DateTime.Today, DataVencimento = DateTime.Today };
            lancamento.Salvar();
            return lancamento;
        }
        #endregion

        [Fact]
        public void PrimeiroInicioCriaDuasCategoriasDeTransferencia()
        {
            // OrderBy compares the enum's underlying values. The assertion needs exactly two
            // categories named TRANSFERENCIA, one of each type, and fails if a repeated start
            // added more.
            var tipos = Categoria.GetAll().Where(c => c.Descricao == "TRANSFERENCIA").Select(c => c.TipoLancamento).OrderBy(t => t).ToList();

            Assert.Equal(new List<Categoria.eTipoLancamento> { Categoria.eTipoLancamento.Entrada, Categoria.eTipoLancamento.Saida }, tipos);
        }

        [Fact]
        public void SaldoSomaOsLancamentosDeCadaConta()
        {
            var conta = NovaConta();
            var vazia = NovaConta();
            Lancar(conta, 100M);
            Lancar(conta, -30M);

            var saldos = Conta.GetAllSaldo();

            // 100 + (−30) = 70. The account with no entries must still appear, with a balance of 0
            // rather than being left out.
            Assert.Equal(70M, saldos.Single(s => s.Conta.ID == conta.ID).Saldo);
            Assert.Equal(0M, saldos.Single(s => s.Conta.ID == vazia.ID).Saldo);
        }

        [Fact]
        public void CategoriaDeTresNiveisMostraAHierarquiaCompleta()
        {
            // No TipoLancamento is set, so these categories keep the enum's default value.
            var casa = new Categoria { Descricao = "Casa" };
            casa.Salvar();
            var luz = new Categoria { Descricao = "Luz", CategoriaPai = casa };
            luz.Salvar();
            var x = new Categoria { Descricao = "X", CategoriaPai = luz };
            x.Salvar();

            // The expected text joins all three levels from the root down with " -- ", so the
            // lookup must climb more than one parent.
            Assert.Equal("Casa -- Luz -- X", Categoria.GetAll().Single(c => c.ID == x.ID).DescricaoCompleta);
        }

        [Fact]
        public void EntradasESaidasSeparamPeloSinal()
        {
            var conta = NovaConta();
            var entrada = Lancar(conta, 100M);
            var saida = Lancar(conta, -30M);
            // A zero value is positive nor negative, so it is expected in neither list.
            var zero = Lancar(conta, 0M);

            var entradas = ((List<Lancamento>)Lancamento.GetAllEntradas()).Select(l => l.ID).ToList();
            var saidas = ((List<Lancamento>)Lancamento.GetAllSaidas()).Select(l => l.ID).ToList();

            Assert.Contains(entrada.ID, entradas);
            Assert.DoesNotContain(entrada.ID, saidas);
            Assert.Contains(saida.ID, saidas);
            Assert.DoesNotContain(saida.ID, entradas);
            Assert.DoesNotContain(zero.ID, entradas.Concat(saidas));
        }

        [Fact]
        public void TransferenciaLancaNaOrigemENoDestino()
        {
            var origem = NovaConta();
            var destino = NovaConta();

            new Transferencia { ContaOrigem = origem, ContaDestino = destino, Valor = 50M }.Salvar();

            var lancamentos = Lancamento.GetAll();
            // Single works because the new accounts hold only the two entries the transfer posted.
            var saida = lancamentos.Single(l => l.Conta.ID == origem.ID);
            var entrada = lancamentos.Single(l => l.Conta.ID == destino.ID);
            Assert.Equal(-50M, saida.Valor);
            Assert.Equal(50M, entrada.Valor);
            var transferencia = Categoria.GetAll().Where(c => c.Descricao == "TRANSFERENCIA").Select(c => c.ID).ToList();
            // Both entries must use the TRANSFERENCIA categories. Sorting both ID lists makes the
            // check ignore which entry got which category.
            Assert.Equal(transferencia.OrderBy(id => id), new[] { saida.Categoria.ID, entrada.Categoria.ID }.OrderBy(id => id));
        }
    }
}

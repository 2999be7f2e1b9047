/*
 * Moves an amount between two accounts by recording a pair of entries in one client transaction.
 * Salvar loads the stored accounts and the System record. It then builds a negative entry on the
 * source account and a positive one on the destination, each in the transfer category whose ID
 * UpdateDatabase kept in System. Finally it stores both entries and the transfer together.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using DataLayer.Core;
using System;
using System.Linq;

namespace DataLayer.Model
{
    public class Transferencia
    {
        #region Attributes
        public Conta ContaOrigem { get; set; }
        public Conta ContaDestino { get; set; }
        public decimal Valor { get; set; }
        public Guid ID { get; set; }
        #endregion

        #region Actions
        public void Salvar()
        {
            this.ID = Guid.NewGuid();
            IObjectContainer client = Server.OpenClient();
            this.ContaOrigem = client.Cast<Conta>().Where(p => p.ID == this.ContaOrigem.ID).Single();
            this.ContaDestino = client.Cast<Conta>().Where(p => p.ID == this.ContaDestino.ID).Single();
            // Needs the System record and its transfer categories, which UpdateDatabase creates
            // when the server starts.
            var sistema = client.Cast<System>().Select(s => s).Single();

            Lancamento lancamentoOrigem = new Lancamento();
            lancamentoOrigem.Descricao = "TRANSFERÊNCIA " + this.ContaOrigem.Descricao + " >> " + this.ContaDestino.Descricao;
            // A transfer of 100 gives -100 here and +100 on the destination, so the two balances
            // from GetAllSaldo change by equal and opposite amounts.
            lancamentoOrigem.Valor = Valor * -1;
            lancamentoOrigem.ID = Guid.NewGuid();
            lancamentoOrigem.Conta = this.ContaOrigem;
            lancamentoOrigem.DataPagamento = DateTime.Now;
            lancamentoOrigem.DataVencimento = DateTime.Now;
            lancamentoOrigem.Categoria = client.Cast<Categoria>().Where(p => p.ID == sistema.IDTransferenciaOut).Single();

            Lancamento lancamentoDestino = new Lancamento();
            lancamentoDestino.Descricao = "TRANSFERÊNCIA " + this.ContaOrigem.Descricao + " >> " + this.ContaDestino.Descricao;
            lancamentoDestino.Valor = Valor;
            lancamentoDestino.ID = Guid.NewGuid();
            lancamentoDestino.Conta = this.ContaDestino;
            lancamentoDestino.DataPagamento = DateTime.Now;
            lancamentoDestino.DataVencimento = DateTime.Now;
            lancamentoDestino.Categoria = client.Cast<Categoria>().Where(p => p.ID == sistema.IDTransferenciaIN).Single();

            client.Store(lancamentoOrigem);
            client.Store(lancamentoDestino);
            client.Store(this);

            // One commit covers both entries and the transfer, so a rollback leaves neither side
            // recorded.
            try
            {
                client.Commit();
            }
            catch (Exception)
            {
                client.Rollback();
                Server.CloseClient(client);
                throw;
            }
            Server.CloseClient(client);
        }
        #endregion
    }
}

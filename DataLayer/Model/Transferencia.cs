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
        /// <summary>
        /// Writes two entries: the origin gets -Valor and the destination gets +Valor. For Valor 50
        /// that is -50 and +50, so the total across all accounts is unchanged.
        /// </summary>
        public void Salvar()
        {
            this.ID = Guid.NewGuid();
            IObjectContainer client = Server.OpenClient();
            // Both accounts are reloaded by ID, so they must already be stored. Single throws
            // otherwise.
            this.ContaOrigem = client.Cast<Conta>().Where(p => p.ID == this.ContaOrigem.ID).Single();
            this.ContaDestino = client.Cast<Conta>().Where(p => p.ID == this.ContaDestino.ID).Single();
            // The single System record holds the IDs of the two transfer categories created at
            // startup.
            var c = client.Cast<System>().Select(s => s).Single();

            Lancamento l = new Lancamento();
            l.Descricao = "TRANSFERÊNCIA " + this.ContaOrigem.Descricao + " >> " + this.ContaDestino.Descricao;
            l.Valor = Valor * -1;
            l.ID = Guid.NewGuid();
            l.Conta = this.ContaOrigem;
            l.DataPagamento = DateTime.Now;
            l.DataVencimento = DateTime.Now;
            l.Categoria = client.Cast<Categoria>().Where(p => p.ID == c.IDTransferenciaOut).Single();

            Lancamento l1 = new Lancamento();
            l1.Descricao = "TRANSFERÊNCIA " + this.ContaOrigem.Descricao + " >> " + this.ContaDestino.Descricao;
            l1.Valor = Valor;
            l1.ID = Guid.NewGuid();
            l1.Conta = this.ContaDestino;
            l1.DataPagamento = DateTime.Now;
            l1.DataVencimento = DateTime.Now;
            l1.Categoria = client.Cast<Categoria>().Where(p => p.ID == c.IDTransferenciaIN).Single();

            // Both entries and the transfer go into one commit, so they are stored together or not
            // at all.
            client.Store(l);
            client.Store(l1);
            client.Store(this);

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

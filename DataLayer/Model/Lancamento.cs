/*
 * Stores entries, each with a signed value against an account and a category, through the shared
 * Server. Salvar gives the entry a fresh ID, replaces its Categoria and Conta with the stored
 * instances of the same IDs, and commits in its own client. GetAllEntradas and GetAllSaidas split
 * entries by the sign of Valor, so an entry with value zero is in neither list.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using DataLayer.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Model
{
    public class Lancamento
    {
        #region Atributtes
        public Guid ID { get; set; }
        public decimal Valor { get; set; }
        public string Descricao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataPagamento { get; set; }
        public Categoria Categoria { get; set; }
        public Conta Conta { get; set; }
        #endregion

        #region actions
        public void Salvar()
        {
            this.ID = Guid.NewGuid();
            var client = Server.OpenClient();
            // Categoria and Conta must be set and already stored: a null reference throws here,
            // and Single throws unless exactly one stored object has the ID.
            Categoria = client.Cast<Categoria>().Where(p => p.ID == Categoria.ID).Single();
            Conta = client.Cast<Conta>().Where(p => p.ID == Conta.ID).Single();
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

        #region static

        public static List<Lancamento> GetAll()
        {
            var client = Server.OpenClient();
            var l = client.Cast<Lancamento>().Select(p => p).ToList();

            Server.CloseClient(client);
            return l;
        }

        public static object GetAllEntradas()
        {
            var client = Server.OpenClient();
            var l = client.Cast<Lancamento>().Where(p => p.Valor > 0).ToList();

            Server.CloseClient(client);
            return l;
        }

        public static object GetAllSaidas()
        {
            var client = Server.OpenClient();
            var l = client.Cast<Lancamento>().Where(p => p.Valor < 0).ToList();

            Server.CloseClient(client);
            return l;
        }

        #endregion
    }
}

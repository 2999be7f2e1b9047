/*
 * Stores accounts through the shared Server. Salvar assigns a fresh ID and commits the account in
 * its own client, and GetAll loads every account. GetAllSaldo pairs each account with the sum of
 * the values of its entries, so transfers out, stored as negative entries, lower the balance.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using DataLayer.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Model
{
    public class Conta
    {
        #region Atributtes
        public Guid ID { get; set; }
        public string Descricao { get; set; }
        #endregion

        #region override
        public override string ToString()
        {
            return Descricao;
        }
        #endregion

        #region Action
        public void Salvar()
        {
            this.ID = Guid.NewGuid();
            var client = Server.OpenClient();
            client.Store(this);

            // A failed commit is rolled back and the error goes on to the caller, so it is told that
            // nothing was saved.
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

        public static List<Conta> GetAll()
        {
            var client = Server.OpenClient();
            var l = client.Cast<Conta>().Select(p => p).ToList();

            Server.CloseClient(client);
            return l;
        }

        public static List<ContaSaldo> GetAllSaldo()
        {
            List<ContaSaldo> l;
            var client = Server.OpenClient();

            // All entries are queried with the same open client, so y.Conta and p are the same
            // loaded instance and the reference comparison matches. An account with entries of 100
            // and -30 gets 70, and one with no entries gets 0.
            l = client.Cast<Conta>().Select(p =>
            {
                ContaSaldo s = new ContaSaldo();
                s.Conta = p;
                s.Saldo = client.Cast<Lancamento>().Where(y => y.Conta == p).Select(y => y.Valor).Sum();

                return s;
            }).ToList();

            Server.CloseClient(client);
            return l;
        }
        #endregion

        public class ContaSaldo
        {
            public Conta Conta { get; set; }
            public decimal Saldo { get; set; }
        }
    }


}

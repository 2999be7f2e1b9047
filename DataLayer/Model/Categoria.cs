/*
 * Stores entry categories, each optionally nested under a parent, through the shared Server.
 * Salvar gives the category a fresh ID and stores it in its own client transaction, while GetAll
 * loads every stored category. ToString builds the full name through the parent chain.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using DataLayer.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Model
{
    public class Categoria
    {
        public enum eTipoLancamento
        {
            Entrada,
            Saida
        }
        #region Attributtes
        public Guid ID { get; set; }
        public string Descricao { get; set; }
        public Categoria CategoriaPai { get; set; }
        public eTipoLancamento TipoLancamento { get; set; }
        #endregion

        #region properties
        public string DescricaoCompleta
        {
            get
            {
                return this.ToString();
            }
        }
        #endregion

        #region override
        public override string ToString()
        {
            // Walks up the parent chain recursively, so a child "Mercado" under "Casa" gives "Casa
            // -- Mercado".
            if (CategoriaPai != null)
            {
                return CategoriaPai.ToString() + " -- " + this.Descricao;
            }
            else
                return Descricao;
        }
        #endregion

        #region actions
        public void Salvar()
        {
            this.ID = Guid.NewGuid();
            IObjectContainer client = Server.OpenClient();

            if (CategoriaPai != null)
            {
                // Swaps the parent for the instance this client loaded, matched by ID, so storing
                // links to the existing record. Single throws if no stored category, or more than
                // one, carries that ID.
                CategoriaPai = client.Cast<Categoria>().Where(p => p.ID == CategoriaPai.ID).Single();
                CategoriaPai.CategoriaPai = null;
            }
            client.Store(this);

            // A failed commit is rolled back and the error goes on to the caller.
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

        public static List<Categoria> GetAll()
        {
            var client = Server.OpenClient();
            // ToList runs the query while the client is still open.
            var l = client.Cast<Categoria>().Select(p => p).ToList();

            Server.CloseClient(client);
            return l;
        }

        #endregion
    }
}

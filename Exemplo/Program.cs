/*
 * Saves two accounts, a parent and child expense category pair and an income category, then posts
 * a salary entry, an electricity expense and a transfer between the accounts. It reads everything
 * back to the console: categories, per-account balances with their total, and the income and
 * expense lists. Each object is saved before any later object refers to it. The database backup
 * comes last, so it includes every write above.
 */
using DataLayer.Core;
using DataLayer.Model;
using System;
using System.Collections.Generic;

namespace Exemplo
{
    /// <summary>
    /// Stores accounts, categories, entries and a transfer through the data layer, prints what it
    /// reads back and ends with a backup of the database.
    /// </summary>
    class Program
    {
        static void Main()
        {
            #region contas
            var corrente = new Conta { Descricao = "CONTA CORRENTE" };
            corrente.Salvar();
            var poupanca = new Conta { Descricao = "POUPANÇA" };
            poupanca.Salvar();
            #endregion

            #region categorias
            var casa = new Categoria { Descricao = "CASA", TipoLancamento = Categoria.eTipoLancamento.Saida };
            casa.Salvar();
            // Setting CategoriaPai to the already saved casa makes LUZ a child category; the
            // category listing prints its full parent-to-child description.
            var luz = new Categoria { Descricao = "LUZ", TipoLancamento = Categoria.eTipoLancamento.Saida, CategoriaPai = casa };
            luz.Salvar();
            var salario = new Categoria { Descricao = "SALÁRIO", TipoLancamento = Categoria.eTipoLancamento.Entrada };
            salario.Salvar();
            #endregion

            #region lancamentos
            new Lancamento { Descricao = "SALÁRIO DO MÊS", Valor = 3000M, Categoria = salario, Conta = corrente, DataVencimento = DateTime.Today, DataPagamento = DateTime.Today }.Salvar();
            // The expense is stored as a negative value; the tests expect the sign, not the
            // category type, to decide which list an entry falls into.
            new Lancamento { Descricao = "CONTA DE LUZ", Valor = -180M, Categoria = luz, Conta = corrente, DataVencimento = DateTime.Today, DataPagamento = DateTime.Today }.Salvar();
            // The tests expect a transfer to post −500 on the source account and +500 on the
            // destination. On an empty database that leaves corrente at 3000 − 180 − 500 = 2320
            // and poupanca at 500, so TOTAL prints 2820.
            new Transferencia { ContaOrigem = corrente, ContaDestino = poupanca, Valor = 500M }.Salvar();
            #endregion

            Console.WriteLine("CATEGORIAS");
            foreach (var categoria in Categoria.GetAll())
                Console.WriteLine("  " + categoria.DescricaoCompleta);

            Console.WriteLine("SALDO");
            decimal total = 0;
            foreach (var saldo in Conta.GetAllSaldo())
            {
                // "c" formats with the current culture's currency symbol and decimals.
                Console.WriteLine("  " + saldo.Conta + ": " + saldo.Saldo.ToString("c"));
                total += saldo.Saldo;
            }
            Console.WriteLine("  TOTAL: " + total.ToString("c"));

            // The cast throws InvalidCastException if the object returned at run time is not a
            // List<Lancamento>.
            Imprimir("ENTRADAS", (List<Lancamento>)Lancamento.GetAllEntradas());
            Imprimir("SAÍDAS", (List<Lancamento>)Lancamento.GetAllSaidas());

            Server.CreateBackup();
            Console.WriteLine("BACKUP GRAVADO EM db\\bk");
        }

        /// <summary>
        /// Conta and Categoria are concatenated as objects, so each line shows whatever their
        /// ToString returns.
        /// </summary>
        static void Imprimir(string titulo, List<Lancamento> lancamentos)
        {
            Console.WriteLine(titulo);
            foreach (var lancamento in lancamentos)
                Console.WriteLine("  " + lancamento.Descricao + " (" + lancamento.Categoria + ", " + lancamento.Conta + "): " + lancamento.Valor.ToString("c"));
        }
    }
}

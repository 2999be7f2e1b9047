using DataLayer.Core;
using SharpCompress.Compressors.LZMA;
using SistemaControleOrcamentario;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.v3;

// CreateBackup closes the database for the rest of the process, so the backup tests run last.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer(typeof(Testes.BackupPorUltimo))]

namespace Testes
{
    public class BackupPorUltimo : ITestCollectionOrderer
    {
        public IReadOnlyCollection<TTestCollection> OrderTestCollections<TTestCollection>(IReadOnlyCollection<TTestCollection> testCollections) where TTestCollection : Xunit.Sdk.ITestCollection
        {
            return testCollections.OrderBy(c => c.TestCollectionDisplayName.Contains(nameof(BackupTestes))).ToList();
        }
    }

    public class BackupTestes
    {
        static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory + "db/";

        [Fact]
        public void CreateBackupGravaOBancoComprimido()
        {
            var antes = Directory.GetFiles(Pasta + "bk");

            Server.CreateBackup();

            var backup = File.ReadAllBytes(Directory.GetFiles(Pasta + "bk").Except(antes).Single());
            var tamanho = BitConverter.ToInt64(backup, 5);
            var banco = new byte[tamanho];
            using (var lzma = new LzmaStream(backup.Take(5).ToArray(), new MemoryStream(backup, 13, backup.Length - 13), backup.Length - 13, tamanho))
            {
                for (int lido = 0; lido < tamanho; )
                    lido += lzma.Read(banco, lido, (int)tamanho - lido);
            }
            Assert.Equal(File.ReadAllBytes(Pasta + "database.db"), banco);
        }

        [Fact]
        public void FecharAJanelaPrincipalGravaUmBackup()
        {
            var antes = Directory.GetFiles(Pasta + "bk").Length;
            var principal = new Principal();
            principal.Show();

            principal.Close();

            Assert.Equal(antes + 1, Directory.GetFiles(Pasta + "bk").Length);
        }
    }
}

/*
 * Checks that the backup is a new file in db/bk that decompresses to the exact bytes of
 * database.db. It also checks that the data layer still saves and reads afterwards, and that
 * closing the main window adds one backup file.
 */
using DataLayer.Core;
using DataLayer.Model;
using SharpCompress.Compressors.LZMA;
using SistemaControleOrcamentario;
using System;
using System.IO;
using System.Linq;
using Xunit;

// CreateBackup closes the database under any open client, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes
{
    public class BackupTestes
    {
        static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory + "db/";

        [Fact]
        public void CreateBackupGravaOBancoComprimido()
        {
            var antes = Directory.GetFiles(Pasta + "bk");

            Server.CreateBackup();

            // Except against the earlier listing isolates the new file; Single fails the test if
            // the call wrote no file or more than one.
            var backup = File.ReadAllBytes(Directory.GetFiles(Pasta + "bk").Except(antes).Single());
            // The length sits at offset 5, after the 5 property bytes, and the compressed data
            // starts at 13 = 5 + 8.
            var tamanho = BitConverter.ToInt64(backup, 5);
            var banco = new byte[tamanho];
            using (var lzma = new LzmaStream(backup.Take(5).ToArray(), new MemoryStream(backup, 13, backup.Length - 13), backup.Length - 13, tamanho))
            {
                // Read may return fewer bytes than asked for, so the loop keeps reading until all
                // tamanho bytes are filled.
                for (int lido = 0; lido < tamanho; )
                    lido += lzma.Read(banco, lido, (int)tamanho - lido);
            }
            Assert.Equal(File.ReadAllBytes(Pasta + "database.db"), banco);

            // Saving and listing an account right after the backup shows the database is usable
            // again.
            var conta = DataLayerTestes.NovaConta();
            Assert.Contains(Conta.GetAll(), c => c.ID == conta.ID);
        }

        [Fact]
        public void FecharAJanelaPrincipalGravaUmBackup()
        {
            var antes = Directory.GetFiles(Pasta + "bk").Length;
            var principal = new Principal();
            principal.Show();

            // Close raises FormClosed, whose handler runs CreateBackup, so exactly one new file is
            // expected.
            principal.Close();

            Assert.Equal(antes + 1, Directory.GetFiles(Pasta + "bk").Length);
        }
    }
}

/*
 * Runs one embedded db4o object server over a database file under the application's db folder and
 * hands out client containers to the model classes. The static constructor starts the server on
 * first use. Starting indexes the ID of Lancamento, Categoria and Conta with a uniqueness
 * constraint, opens the file, then brings stored data up to the current version through
 * UpdateDatabase. Every model operation opens a client with OpenClient and closes it with
 * CloseClient. CreateBackup closes the server and clears the started flag, so the next OpenClient
 * starts it again and reruns the version check.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Config;
using Db4objects.Db4o.Constraints;
using Db4objects.Db4o.Linq;
using DataLayer.Model;
using System;
using System.IO;
using System.Linq;

namespace DataLayer.Core
{
    public class Server
    {
        #region attributes
        static bool _isStarted;
        static IObjectServer _server;
        static IConfiguration _config;
        static Int32 _nConn;

        static string _databaseLocation;
        static string _directoryDatabaseLocation;
        #endregion

        #region static constructor
        static Server()
        {
            StartServer(); //request static constructor to start server
        }
        #endregion

        #region private startServer
        static void StartServer()
        {
            if (!_isStarted)
            {
                _config = Db4oFactory.NewConfiguration();
                // Indexes the stored field behind the ID property and, on the next line, makes its
                // value unique, so a commit storing two objects of the same type with equal IDs
                // fails.
                _config.ObjectClass(typeof(Model.Lancamento)).ObjectField("<ID>k__BackingField").Indexed(true);
                _config.Add(new UniqueFieldValueConstraint(typeof(Model.Lancamento), "<ID>k__BackingField"));
                _config.ObjectClass(typeof(Model.Categoria)).ObjectField("<ID>k__BackingField").Indexed(true);
                _config.Add(new UniqueFieldValueConstraint(typeof(Model.Categoria), "<ID>k__BackingField"));
                _config.ObjectClass(typeof(Model.Conta)).ObjectField("<ID>k__BackingField").Indexed(true);
                _config.Add(new UniqueFieldValueConstraint(typeof(Model.Conta), "<ID>k__BackingField"));
                // Set before the server opens, so the OpenClient calls made during UpdateDatabase,
                // including those inside Categoria.Salvar, skip this block instead of configuring
                // and opening a second server.
                _isStarted = true;
                _directoryDatabaseLocation = AppDomain.CurrentDomain.BaseDirectory + "db\\";
                _databaseLocation = AppDomain.CurrentDomain.BaseDirectory + "db\\database.db";
                // Port 0 opens the server for in-process clients only, without a network listener.
                _server = Db4oFactory.OpenServer(_config, _databaseLocation, 0);

                UpdateDatabase(); //every start update database
            }
        }
        /// <summary>
        /// Keeps one System record whose Version says which setup steps have already run. At
        /// Version 0 it creates the two TRANSFERENCIA categories that Transferencia needs and moves
        /// to Version 1, so the step runs once per database file.
        /// </summary>
        static void UpdateDatabase()
        {
            var client = OpenClient();
            var l = client.Cast<DataLayer.Model.System>().Select(s1 => s1);
            DataLayer.Model.System s;


            if (l.Count() == 0)
            {
                s = new Model.System();
                s.ID = Guid.NewGuid();
                s.Version = 0;
                client.Store(s);
                client.Commit();
                // Queried again after the commit so the new record is found by Single below.
                l = client.Cast<DataLayer.Model.System>().Select(s1 => s1);
            }

            // Single throws if the database holds more than one System record.
            s = l.Single(); //static object, just one

            if (s.Version == 0)
            {
                //create TRANSFERENCIA category
                var categoriaEntrada = new Categoria();
                categoriaEntrada.Descricao = "TRANSFERENCIA";
                categoriaEntrada.TipoLancamento = Categoria.eTipoLancamento.Entrada; //dont matter when is transference
                categoriaEntrada.Salvar();

                var categoriaSaida = new Categoria();
                categoriaSaida.Descricao = "TRANSFERENCIA";
                categoriaSaida.TipoLancamento = Categoria.eTipoLancamento.Saida;
                categoriaSaida.Salvar();

                s.IDTransferenciaOut = categoriaSaida.ID;
                s.IDTransferenciaIN = categoriaEntrada.ID;

                s.Version = s.Version + 1;
                client.Store(s);
                client.Commit();
            }
            CloseClient(client);
        }
        #endregion

        #region client methods

        public static IObjectContainer OpenClient()
        {
            StartServer(); //reopen after CreateBackup
            _nConn++;
            return _server.OpenClient();
        }

        public static void CloseClient(IObjectContainer client)
        {
            client.Close();
        }

        #endregion

        #region public methods
        /// <summary>
        /// The server is closed first so the file is read in a consistent state. The next
        /// OpenClient opens it again.
        /// </summary>
        public static void CreateBackup()
        {
            if (_server != null)
            {
                _server.Close(); //close the server
                _server = null;
            }
            _isStarted = false;
            _config = null;

            byte[] data = File.ReadAllBytes(_databaseLocation); //read file as byte[]
            var compressedData = SevenZip.Compression.LZMA.SevenZipHelper.Compress(data); //compress
            // The backup name is the current time in UTC file-time ticks, and the compressed copy
            // goes into the bk folder beside the database.
            File.WriteAllBytes(_directoryDatabaseLocation + "bk\\" + DateTime.Now.ToFileTimeUtc() + ".7zip", compressedData); //write to file the compressed database
        }
        #endregion
    }
}

/*
 * An installer that the setup engine runs (RunInstaller(true)) to prepare a SQL Server database
 * and point the site at it. It takes the "server", "user", "pwd" and "path" install parameters,
 * drops any existing database with the fixed name, and attaches the data and log files from the DB
 * folder under the path. It then writes a connection string to that database into web.config. Each
 * of the three steps catches its own failure and shows a message box, so later steps still run
 * when an earlier one fails. ExecuteSql runs each statement against master.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

namespace DatabaseInstall
{
    [RunInstaller(true)]
    public class Database : Installer
    {
        /// <summary>
        /// File name of the site config, joined to the install path, so it is read from and saved
        /// to the install folder itself.
        /// </summary>
        private string configFile = "web.config";
        /// <summary>
        /// Used in the drop and attach statements, the data and log file names, and the connection
        /// string written to web.config.
        /// </summary>
        private string databaseName = "DBAWallet";
        private IContainer components = null;

        public Database()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            // Unlike the master connection strings below, this one targets the attached database;
            // it is the value saved into web.config.
            string sqlConnectionString = string.Format("server={0}; user id={1}; password={2}; Database={3}",
                                                       Context.Parameters["server"], Context.Parameters["user"],
                                                       Context.Parameters["pwd"], databaseName);

            bool isExec = false;

            try
            {
                var connectionString = string.Format("server={0}; user id={1}; password={2}; Database=master",
                                                    Context.Parameters["server"], Context.Parameters["user"],
                                                   Context.Parameters["pwd"]);

                // Dropping any database with the same name first lets sp_attach_db reuse that
                // name.
                isExec = ExecuteSql(connectionString, "master", "IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + databaseName +
                                  "') DROP DATABASE [" + databaseName + "] ");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Already exist this same database. But website will continue install.. Error: " + ex.Message);
            }

            string mdfFile = Context.Parameters["path"];
            // Adds a trailing backslash if missing, so "C:\site" becomes "C:\site\" and the data
            // file resolves to "C:\site\DB\DBAWallet.mdf".
            mdfFile = mdfFile.EndsWith("\\") ? mdfFile : mdfFile + "\\";

            string mdfF = mdfFile + string.Format("DB\\{0}.mdf", databaseName);
            string mdf = mdfFile + string.Format("DB\\{0}_log.ldf",databaseName );

            try
            {
                string createString = "EXEC sp_attach_db @dbname = '" + databaseName + "', @filename1 = @mdfFile,@filename2=@ldfFile";


                var connectionString = string.Format("server={0}; user id={1}; password={2}; Database=master",
                                                    Context.Parameters["server"], Context.Parameters["user"],
                                                    Context.Parameters["pwd"]);
                ExecuteSql(connectionString, "master", createString,
                           new SqlParameter("@mdfFile", mdfF), new SqlParameter("@ldfFile", mdf));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Attach database unsuccessfully. You must attach database manually. But website will continue install. Error: " + ex.Message);
            }
                
            // Runs after the database steps whether or not they succeeded.
            base.Install(stateSaver);

            try
            {
                var xml = new XmlDocument();
                // With no resolver, loading the file fetches no external resources.
                xml.XmlResolver = null;
                xml.Load(mdfFile + configFile);
                var nodes = xml.GetElementsByTagName("connectionStrings");

                if (nodes != null && nodes.Count > 0)
                {
                    // Only the first child of the first connectionStrings element is changed; if
                    // that node has no connectionString attribute, the resulting exception ends in
                    // the message below and the file is not saved.
                    if (nodes[0].ChildNodes.Count > 0)
                    {
                        nodes[0].ChildNodes[0].Attributes["connectionString"].InnerText = sqlConnectionString;
                        xml.Save(mdfFile + configFile);
                    }
                }

            }
            catch
            {
                MessageBox.Show("Set connection string failure in web.config file, you must change it manually!");
            }
        }

        /// <summary>
        /// Returns true when the statement runs; any failure is rethrown to the caller. The
        /// connection is closed in finally on both paths.
        /// </summary>
        private bool ExecuteSql(string connectionString, string databaseName, string sql, params SqlParameter[] parameters)
        {
            bool isTrue = false;
            var cnn = new SqlConnection(connectionString);
            var cmd = new SqlCommand(sql, cnn);
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            try
            {
                cmd.Connection.Open();
                // Switches to the named database after opening, whatever database the connection
                // string names.
                cmd.Connection.ChangeDatabase(databaseName);
                cmd.ExecuteNonQuery();
                isTrue = true;
                
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                cmd.Connection.Close();
            }

            return isTrue;
        }

        protected override void Dispose(bool disposing)
        {
            // The container comes from InitializeComponent and is only disposed when disposing is
            // true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }

}

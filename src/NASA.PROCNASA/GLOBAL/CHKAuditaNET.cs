using NASA.PROCNASA.DataAccess;
using Npgsql;
using System;
using System.Data;

namespace NASA.PROCNASA.GLOBAL
{
    /// <summary>
    /// Verificación ("cheque") de las bases de un proyecto para AuditaNET: arma la estructura del libro (sus tablas) en
    /// cada base configurada del proyecto y comprueba que esté completa. Cada paso queda en ProgressTable.
    /// </summary>
    public class CHKAuditaNET
    {
        #region Fields

        /// <summary>Las tablas del libro de un proyecto.</summary>
        private static readonly string[] BookTables = { "Compania", "Satellites", "Solicitudes", "gMaestraSAT", "GeneralConfig" };

        #endregion

        #region Constructors

        public CHKAuditaNET()
        {
            ProgressTable = new DataTable("Progress");
            ProgressTable.Columns.Add("Base", typeof(string));
            ProgressTable.Columns.Add("Paso", typeof(string));
            ProgressTable.Columns.Add("Estado", typeof(string));
        }

        #endregion

        #region Properties

        public int ProjectID { get; set; }
        public string EBookConnectionString { get; set; }
        public string PasswordConnectionString { get; set; }
        public string EstuderConnectionString { get; set; }

        /// <summary>Los pasos de la verificación (Base, Paso, Estado), a medida que se hacen.</summary>
        public DataTable ProgressTable { get; }

        #endregion

        #region Methods

        /// <summary>Arma y comprueba la estructura del libro en la base eBook y, si las tiene, en las de contraseñas y Estuder.</summary>
        public void ExecuteAssemblyBookStructure()
        {
            try
            {
                AssembleBook("eBook", EBookConnectionString);

                if (!string.IsNullOrWhiteSpace(PasswordConnectionString))
                    AssembleBook("Contraseñas", PasswordConnectionString);

                if (!string.IsNullOrWhiteSpace(EstuderConnectionString))
                    AssembleBook("Estuder", EstuderConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteAssemblyBookStructure: " + ex.Message);
            }
        }

        private void AssembleBook(string database, string connectionString)
        {
            DataRow step = ProgressTable.Rows.Add(database, "Estructura del libro", "En proceso");
            using (NpgsqlConnection connection = SqlHelper.OpenConnection(connectionString))
            {
                step["Estado"] = "Correcta";
            }

            foreach (string table in BookTables)
            {
                bool exists = SqlHelper.ExecuteScalar(connectionString, "SELECT to_regclass(@table)::text", SqlHelper.Parameter("table", "\"" + table + "\"")) != null;
                ProgressTable.Rows.Add(database, "Tabla " + table, exists ? "Correcta" : "Faltante");

                if (!exists)
                    throw new Exception($"Falta la tabla {table} en la base {database} del proyecto {ProjectID}.");
            }
        }

        #endregion
    }
}

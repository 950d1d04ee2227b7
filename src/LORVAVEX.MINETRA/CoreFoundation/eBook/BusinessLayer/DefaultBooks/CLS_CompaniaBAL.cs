using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks;
using NASA.PROCNASA.DataAccess;
using System;
using System.Data;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks
{
    /// <summary>
    /// La empresa de un proyecto (tabla Compania de la base eBook dada en ConnectionString).
    /// </summary>
    public class CLS_CompaniaBAL
    {
        #region Properties

        public string ConnectionString { get; set; }

        #endregion

        #region Methods

        /// <summary>Los datos de la empresa; null si la base no los tiene.</summary>
        public CLS_CompaniaInfo GetCompaniaInfo()
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(ConnectionString,
                    @"SELECT ""Rfc"", ""RazonSocial"", ""NombreComercial"" FROM ""Compania"" ORDER BY ""Id"" LIMIT 1");

                if (table.Rows.Count == 0)
                    return null;

                DataRow row = table.Rows[0];
                return new CLS_CompaniaInfo
                {
                    Rfc = row["Rfc"].ToString(),
                    RazonSocial = row["RazonSocial"].ToString(),
                    NombreComercial = row["NombreComercial"].ToString()
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetCompaniaInfo: " + ex.Message);
            }
        }

        #endregion
    }
}

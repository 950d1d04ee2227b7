using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks;
using NASA.PROCNASA.DataAccess;
using System;
using System.Data;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks
{
    /// <summary>
    /// La empresa de una base eBook (tabla Compania).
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
                    @"SELECT ""RazonSocial"", ""NombreComercial"" FROM ""Compania"" ORDER BY ""Id"" LIMIT 1");

                if (table.Rows.Count == 0)
                    return null;

                return new CLS_CompaniaInfo
                {
                    RazonSocial = table.Rows[0]["RazonSocial"].ToString(),
                    NombreComercial = table.Rows[0]["NombreComercial"].ToString()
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

/*
 * Reads every row of the Satellites table in the database whose connection string is passed on
 * each call and maps it to a CLS_SatelliteInfo, in ProgramCode order; the class keeps no state
 * between calls.
 */
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using NASA.PROCNASA.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer
{
    /// <summary>
    /// Módulos (satélites) instalados en la base de un proyecto (tabla Satellites).
    /// </summary>
    public class CLS_SatelliteBAL
    {
        #region Methods

        public List<CLS_SatelliteInfo> GetSatellites(string connectionString)
        {
            try
            {
                // The ORDER BY fixes the list order, so callers get the modules in ProgramCode
                // order without sorting them.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""ProgramCode"", ""SerialKey"", ""ExpirationDate"", ""LicenseEnabled"" FROM ""Satellites"" ORDER BY ""ProgramCode""");

                // A NULL ExpirationDate becomes DateTime.MinValue and a NULL LicenseEnabled
                // becomes false; an empty table gives an empty list.
                return table.Rows.Cast<DataRow>().Select(row => new CLS_SatelliteInfo
                {
                    ProgramCode = row["ProgramCode"].ToString(),
                    SerialKey = row["SerialKey"].ToString(),
                    ExpirationDate = row["ExpirationDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["ExpirationDate"]),
                    LicenseEnabled = row["LicenseEnabled"] != DBNull.Value && Convert.ToBoolean(row["LicenseEnabled"])
                }).ToList();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the method name prefixed, and the original
                // exception is not kept as the inner exception.
                throw new Exception("GetSatellites: " + ex.Message);
            }
        }

        #endregion
    }
}

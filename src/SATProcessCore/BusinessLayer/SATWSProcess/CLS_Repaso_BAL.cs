/*
 * Loads and saves rows of the Repasos table in the database whose connection string the
 * constructor receives, with no fallback when it is empty. GetEntityObject reads one row by ID,
 * and Save chooses between insert and update from the ID. Both store the two enum properties as
 * integers and rewrap errors with the method name in front of the original message.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.SATWSProcess;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Los repasos de la base dada (tabla Repasos).
    /// </summary>
    public class CLS_Repaso_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_Repaso_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>El repaso con ese ID; null si no existe.</summary>
        public CLS_Repaso_Info GetEntityObject(int id)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""ID"", ""IdProject"", ""TipoRepaso"", ""FechaInicial"", ""FechaFinal"", ""EstatusSolicitud"" FROM ""Repasos"" WHERE ""ID"" = @id",
                    SqlHelper.Parameter("id", id));

                if (table.Rows.Count == 0)
                    return null;

                DataRow row = table.Rows[0];
                // The integer TipoRepaso and EstatusSolicitud columns are cast straight to their
                // enums, mirroring the (int) casts in Save. Both dates must be non-null, or
                // Convert.ToDateTime throws on DBNull.
                return new CLS_Repaso_Info
                {
                    ID = Convert.ToInt32(row["ID"]),
                    IdProject = Convert.ToInt32(row["IdProject"]),
                    TipoRepaso = (CLS_Repaso_Info.Tipo_Repaso)Convert.ToInt32(row["TipoRepaso"]),
                    FechaInicial = Convert.ToDateTime(row["FechaInicial"]),
                    FechaFinal = Convert.ToDateTime(row["FechaFinal"]),
                    EstatusSolicitud = (CLS_Repaso_Info.Estatus_Solicitud)Convert.ToInt32(row["EstatusSolicitud"])
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObject: " + ex.Message);
            }
        }

        /// <summary>Guarda el repaso (lo da de alta si su ID es 0) y devuelve su ID.</summary>
        public int Save(CLS_Repaso_Info repaso)
        {
            try
            {
                // An ID of 0 selects the INSERT, and the database assigns the new ID. Any other ID
                // updates that row and returns the same ID. The id parameter is passed in both
                // cases, and the INSERT simply does not reference it, so one parameter list serves
                // both statements.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString, repaso.ID == 0
                    ? @"INSERT INTO ""Repasos"" (""IdProject"", ""TipoRepaso"", ""FechaInicial"", ""FechaFinal"", ""EstatusSolicitud"")
                        VALUES (@project, @type, @from, @to, @status) RETURNING ""ID"""
                    : @"UPDATE ""Repasos"" SET ""IdProject"" = @project, ""TipoRepaso"" = @type, ""FechaInicial"" = @from, ""FechaFinal"" = @to,
                            ""EstatusSolicitud"" = @status
                        WHERE ""ID"" = @id RETURNING ""ID""",
                    SqlHelper.Parameter("id", repaso.ID), SqlHelper.Parameter("project", repaso.IdProject), SqlHelper.Parameter("type", (int)repaso.TipoRepaso),
                    SqlHelper.Parameter("from", repaso.FechaInicial), SqlHelper.Parameter("to", repaso.FechaFinal),
                    SqlHelper.Parameter("status", (int)repaso.EstatusSolicitud)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        #endregion
    }
}

using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Procesos;
using System;
using System.Data;
using System.Threading;

namespace SATProcessCore.BusinessLayer.Procesos
{
    /// <summary>
    /// El cuadre de metadatos contra CFDIs de los proyectos, mes por mes (xANR200011, xANR200012): corre en segundo plano
    /// y avisa a su formulario por OnCallback (SHOWLOADING, CONTROLS, SETDATASOURCE, SETFORM, FINISHED, SHOWERROR,
    /// HIDELOADING). Year, Month y ProjectID acotan la siguiente comprobación a un mes de un proyecto.
    /// </summary>
    public class CLS_CuadreMetaVsCFDI_BAL
    {
        #region Fields

        private readonly CLS_NasaProcess_Info process;
        private readonly string connectionString;
        private readonly bool isCentral;
        private readonly CLS_BackgroundCallBack callBack = new CLS_BackgroundCallBack();
        private int searchedYear = DateTime.Today.Year;

        #endregion

        #region Properties

        public int Year { get; set; }
        public int Month { get; set; }
        public int ProjectID { get; set; }
        public bool LightweightMode { get; set; }

        public event EventHandler<CLS_BackgroundResponseInfo> OnCallback;

        #endregion

        #region Constructors

        public CLS_CuadreMetaVsCFDI_BAL(CLS_NasaProcess_Info process, string connectionString, bool isCentral)
        {
            this.process = process;
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
            this.isCentral = isCentral;
            callBack.GralCallBack += (sender, e) => OnCallback?.Invoke(this, e.Response);
        }

        #endregion

        #region Methods

        public void SetIsAuto(bool isAuto)
        {
            process.ISAUTO = isAuto;
        }

        public void SetWithForm(bool withForm)
        {
            process.FORM = withForm;
        }

        public void SetWithServer0(bool withServer0)
        {
            process.SERVER0 = withServer0;
        }

        /// <summary>Llena la tabla dinámica con los meses del año de los proyectos (projectId 0: todos).</summary>
        public void StartSearchYear(int year, int projectId)
        {
            searchedYear = year;
            Run("Consultando cuadres del año " + year, () =>
            {
                DataTable table = new CLS_CuadresGlobales_BAL(connectionString).GetByYear(year, projectId);
                object last = table.Compute("MAX(FECHACALCULO)", "");
                Fire("SETDATASOURCE", table: table, str: last == DBNull.Value ? "Sin cálculo" : Convert.ToDateTime(last).ToString("dd/MM/yyyy HH:mm"));
            }, null);
        }

        /// <summary>
        /// Comprueba metadatos contra CFDIs: el mes Month del proyecto ProjectID del año Year si se dieron; si no, todos los
        /// meses transcurridos del año consultado de todos los proyectos. Guarda cada mes y al final corre action.
        /// </summary>
        public void StartReconcileMetaVsCFDI(Action action)
        {
            int year = Year > 0 ? Year : searchedYear, month = Month, projectId = ProjectID;
            Year = 0;
            Month = 0;
            ProjectID = 0;
            Run(process.DESCRIPTION, () =>
            {
                CLS_CuadresGlobales_BAL cuadres = new CLS_CuadresGlobales_BAL(connectionString);
                int lastMonth = year < DateTime.Today.Year ? 12 : year == DateTime.Today.Year ? DateTime.Today.Month : 0;
                foreach (DataRow project in GetProjects(projectId).Rows)
                {
                    for (int m = month > 0 ? month : 1; m <= (month > 0 ? month : lastMonth); m++)
                        cuadres.Save(Convert.ToInt32(project["Id"]), year, m, ReconcileMonth(Convert.ToString(project["EbookConnectionString"]), year, m));
                }
                Fire("FINISHED");
            }, action);
        }

        /// <summary>Abre la lista de los comprobantes que están de un solo lado en el mes del proyecto (SETFORM).</summary>
        public void StartFacturasFaltantes(int year, int month, string monthName, int projectId, bool complete)
        {
            Run("Buscando comprobantes faltantes de " + monthName, () =>
            {
                DataRow project = GetProjects(projectId).Rows[0];
                string projectConnection = Convert.ToString(project["EbookConnectionString"]);
                DateTime start = new DateTime(year, month, 1);
                DataTable missing = new CLS_MetadatosSAT_BAL(projectConnection).GetMissingCfdis(start, start.AddMonths(1).AddSeconds(-1), projectConnection);
                Fire("SETFORM", table: missing, boolValue: complete, mssg: project["Name"] + ", " + monthName + " " + year + ".");
            }, null);
        }

        /// <summary>
        /// El cuadre de un mes en la base del proyecto, de los comprobantes emitidos o recibidos por su empresa. Columnas:
        /// TotalMetadatos, TotalCFDI, Coincidentes (UUIDs de ambos lados), CuadraCantidad, CuadraTotal (suma de totales),
        /// CuadraVigentes y CuadraCancelados (cuántos de cada estatus).
        /// </summary>
        public static DataRow ReconcileMonth(string projectConnection, int year, int month)
        {
            try
            {
                DateTime start = new DateTime(year, month, 1);
                return SqlHelper.ExecuteDataTable(projectConnection,
                    @"WITH rfc AS (SELECT (SELECT ""Rfc"" FROM ""Compania"" ORDER BY ""Id"" LIMIT 1) AS ""Rfc""),
                          meta AS (SELECT upper(m.""UUID"") AS u, m.""Total"" AS t, m.""Estatus"" AS e FROM ""MetadatosSAT"" m, rfc
                                   WHERE m.""FechaEmision"" >= @start AND m.""FechaEmision"" < @end AND (m.""RfcEmisor"" = rfc.""Rfc"" OR m.""RfcReceptor"" = rfc.""Rfc"")),
                          cfdi AS (SELECT upper(g.""UUIDSAT"") AS u, g.""TotalSAT"" AS t, g.""EstatusSAT"" AS e FROM ""gMaestraSAT"" g, rfc
                                   WHERE g.""FechaFacturacionSAT"" >= @start AND g.""FechaFacturacionSAT"" < @end AND (g.""RFCEmisorSAT"" = rfc.""Rfc"" OR g.""RFCReceptorSAT"" = rfc.""Rfc""))
                      SELECT CAST((SELECT count(*) FROM meta) AS integer) AS ""TotalMetadatos"", CAST((SELECT count(*) FROM cfdi) AS integer) AS ""TotalCFDI"",
                             CAST((SELECT count(*) FROM meta JOIN cfdi ON meta.u = cfdi.u) AS integer) AS ""Coincidentes"",
                             (SELECT count(*) FROM meta) = (SELECT count(*) FROM cfdi) AS ""CuadraCantidad"",
                             (SELECT COALESCE(sum(t), 0) FROM meta) = (SELECT COALESCE(sum(t), 0) FROM cfdi) AS ""CuadraTotal"",
                             (SELECT count(*) FROM meta WHERE e = 1) = (SELECT count(*) FROM cfdi WHERE e = 1) AS ""CuadraVigentes"",
                             (SELECT count(*) FROM meta WHERE e = 0) = (SELECT count(*) FROM cfdi WHERE e = 0) AS ""CuadraCancelados""",
                    SqlHelper.Parameter("start", start), SqlHelper.Parameter("end", start.AddMonths(1))).Rows[0];
            }
            catch (Exception ex)
            {
                throw new Exception("ReconcileMonth: " + ex.Message);
            }
        }

        private DataTable GetProjects(int projectId)
        {
            return SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""Id"", ""Name"", ""EbookConnectionString"" FROM ""Projects""
                  WHERE (@project = 0 OR ""Id"" = @project) AND ""Id"" IN (SELECT ""ProjectId"" FROM ""ProjectPermissions"" WHERE ""UserInitials"" = @user)
                  ORDER BY ""Name""",
                SqlHelper.Parameter("project", projectId), SqlHelper.Parameter("user", gUsuario.Iniciales));
        }

        /// <summary>Corre work en segundo plano entre SHOWLOADING/CONTROLS y HIDELOADING; luego action en el hilo del formulario.</summary>
        private void Run(string message, Action work, Action action)
        {
            SynchronizationContext uiContext = SynchronizationContext.Current;
            Fire("SHOWLOADING", mssg: message, detail: process.NAME);
            Fire("CONTROLS", boolValue: false);
            callBack.RunMethod(new Thread(() =>
            {
                bool ok = true;
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    ok = false;
                    Fire("HIDELOADING");
                    Fire("CONTROLS", boolValue: true);
                    Fire("SHOWERROR", mssg: ex.Message);
                }
                if (!ok)
                    return;
                Fire("CONTROLS", boolValue: true);
                Fire("HIDELOADING");
                if (action != null)
                {
                    if (uiContext != null)
                        uiContext.Send(state => action(), null);
                    else
                        action();
                }
            }));
        }

        private void Fire(string step, DataTable table = null, string str = null, bool boolValue = false, string mssg = null, string detail = null)
        {
            callBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = step, TableValue = table, StrValue = str, BoolValue = boolValue, MssgGral = mssg, MssgDet = detail });
        }

        #endregion
    }
}

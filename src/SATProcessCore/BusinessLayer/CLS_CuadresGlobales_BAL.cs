using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer
{
    /// <summary>
    /// Los cuadres globales (tabla CuadresGlobales de la base central): la última comprobación de metadatos contra CFDIs
    /// de cada mes de cada proyecto, y el año de los proyectos mes por mes para la tabla dinámica de xANR200011/12.
    /// </summary>
    public class CLS_CuadresGlobales_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_CuadresGlobales_BAL(string connectionString)
        {
            // A blank connection string falls back to the central system database.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Los doce meses del año de cada proyecto del usuario (o sólo de projectId si no es 0). Columnas: ANIO, NUMEROMES, MES,
        /// PORCENTAJE (metadatos que tienen su CFDI entre los CFDIs), PORCENTAJEMETADATOS (CFDIs que tienen su metadato
        /// entre los metadatos), PROYECTO, PROJECTID, CERRADO (todo cuadra), METADATOSCOMPLETOS, CUADRACANTIDAD, CUADRATOTAL,
        /// CUADRAVIGENTES, CUADRACANCELADOS, FECHACALCULO. Un mes sin comprobar va en 0 y sin cuadrar.
        /// </summary>
        public DataTable GetByYear(int year, int projectId)
        {
            try
            {
                // The CROSS JOIN with generate_series(1, 12) gives twelve rows per project even
                // with nothing stored. The LEFT JOIN leaves c's columns null for unchecked months.
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT @year AS ""ANIO"", m AS ""NUMEROMES"",
                             (ARRAY['01. Enero', '02. Febrero', '03. Marzo', '04. Abril', '05. Mayo', '06. Junio', '07. Julio', '08. Agosto',
                                    '09. Septiembre', '10. Octubre', '11. Noviembre', '12. Diciembre'])[m] AS ""MES"",
                             CAST(CASE WHEN c.""ProjectID"" IS NULL THEN 0 WHEN c.""TotalMetadatos"" = 0 THEN 1
                                       ELSE c.""Coincidentes"" * 1.0 / c.""TotalMetadatos"" END AS real) AS ""PORCENTAJE"",
                             CAST(CASE WHEN c.""ProjectID"" IS NULL THEN 0 WHEN c.""TotalCFDI"" = 0 THEN 1
                                       ELSE c.""Coincidentes"" * 1.0 / c.""TotalCFDI"" END AS real) AS ""PORCENTAJEMETADATOS"",
                             p.""Name"" AS ""PROYECTO"", p.""Id"" AS ""PROJECTID"",
                             COALESCE(c.""CuadraCantidad"" AND c.""CuadraTotal"" AND c.""CuadraVigentes"" AND c.""CuadraCancelados""
                                      AND c.""Coincidentes"" = c.""TotalMetadatos"" AND c.""Coincidentes"" = c.""TotalCFDI"", false) AS ""CERRADO"",
                             COALESCE(c.""Coincidentes"" = c.""TotalCFDI"", false) AS ""METADATOSCOMPLETOS"",
                             COALESCE(c.""CuadraCantidad"", false) AS ""CUADRACANTIDAD"", COALESCE(c.""CuadraTotal"", false) AS ""CUADRATOTAL"",
                             COALESCE(c.""CuadraVigentes"", false) AS ""CUADRAVIGENTES"", COALESCE(c.""CuadraCancelados"", false) AS ""CUADRACANCELADOS"",
                             c.""FechaCalculo"" AS ""FECHACALCULO""
                      FROM ""Projects"" p CROSS JOIN generate_series(1, 12) m
                      LEFT JOIN ""CuadresGlobales"" c ON c.""ProjectID"" = p.""Id"" AND c.""Anio"" = @year AND c.""Mes"" = m
                      WHERE (@project = 0 OR p.""Id"" = @project)
                        AND p.""Id"" IN (SELECT ""ProjectId"" FROM ""ProjectPermissions"" WHERE ""UserInitials"" = @user)
                      ORDER BY p.""Name"", m",
                    SqlHelper.Parameter("year", year), SqlHelper.Parameter("project", projectId), SqlHelper.Parameter("user", gUsuario.Iniciales));
            }
            catch (Exception ex)
            {
                throw new Exception("GetByYear: " + ex.Message);
            }
        }

        /// <summary>Guarda la comprobación de un mes de un proyecto (reemplaza la anterior).</summary>
        public void Save(int projectId, int year, int month, DataRow cuadre)
        {
            try
            {
                // This is an upsert on (ProjectID, Anio, Mes), which needs a unique key on those
                // columns. FechaCalculo comes from the database clock on both the insert and the
                // update.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""CuadresGlobales"" (""ProjectID"", ""Anio"", ""Mes"", ""TotalMetadatos"", ""TotalCFDI"", ""Coincidentes"",
                          ""CuadraCantidad"", ""CuadraTotal"", ""CuadraVigentes"", ""CuadraCancelados"", ""FechaCalculo"")
                      VALUES (@project, @year, @month, @meta, @cfdi, @both, @cantidad, @total, @vigentes, @cancelados, now())
                      ON CONFLICT (""ProjectID"", ""Anio"", ""Mes"") DO UPDATE SET ""TotalMetadatos"" = @meta, ""TotalCFDI"" = @cfdi,
                          ""Coincidentes"" = @both, ""CuadraCantidad"" = @cantidad, ""CuadraTotal"" = @total, ""CuadraVigentes"" = @vigentes,
                          ""CuadraCancelados"" = @cancelados, ""FechaCalculo"" = now()",
                    SqlHelper.Parameter("project", projectId), SqlHelper.Parameter("year", year), SqlHelper.Parameter("month", month),
                    SqlHelper.Parameter("meta", Convert.ToInt32(cuadre["TotalMetadatos"])), SqlHelper.Parameter("cfdi", Convert.ToInt32(cuadre["TotalCFDI"])),
                    SqlHelper.Parameter("both", Convert.ToInt32(cuadre["Coincidentes"])), SqlHelper.Parameter("cantidad", Convert.ToBoolean(cuadre["CuadraCantidad"])),
                    SqlHelper.Parameter("total", Convert.ToBoolean(cuadre["CuadraTotal"])), SqlHelper.Parameter("vigentes", Convert.ToBoolean(cuadre["CuadraVigentes"])),
                    SqlHelper.Parameter("cancelados", Convert.ToBoolean(cuadre["CuadraCancelados"])));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        #endregion
    }
}

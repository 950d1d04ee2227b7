/*
 * Stores comprobantes in the project's "gMaestraSAT" table and opens or closes months through
 * CLS_GlobalClosings_BAL. ImportacionCFDI loads {UUID}.xml from a folder and checks four things:
 * the root is a Comprobante, its TimbreFiscalDigital UUID matches the incident, Fecha and Total
 * parse, and that month is not closed for the project. It then passes the extracted values and the
 * raw XML to SaveCFDI. SaveInGMaestraSAT calls SaveCFDI with no XML, so any XML already stored is
 * kept. Validation problems return an error CLS_Result; other failures are rethrown with the
 * method name prefixed.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.SATProcess;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Importación de las incidencias (CFDI) a la base eBook de un proyecto, con la apertura y el cierre del mes.
    /// </summary>
    public class CLS_ImportIncidents_BAL
    {
        #region Fields

        /// <summary>
        /// The project database used for gMaestraSAT and for the metadata lookup. Month closings do
        /// not use it: they go through a CLS_GlobalClosings_BAL created without a connection.
        /// </summary>
        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_ImportIncidents_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Properties

        /// <summary>Carpeta de la instalación bajo la que se dejan los XML por importar (IMPORTAR/PROYECTO_{id}).</summary>
        public string PahtImport
        {
            // Returns only the application's base directory; this property adds no subfolder.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        #endregion

        #region Methods

        /// <summary>Reabre el mes del proyecto; devuelve verdadero si el mes queda abierto.</summary>
        public bool OpenMonth(int month, int year, int projectId)
        {
            try
            {
                // Returns true whenever the save completes. A failure surfaces as an exception,
                // never as false.
                SetClosed(month, year, projectId, false);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("OpenMonth: " + ex.Message);
            }
        }

        public void CloseMonth(int month, int year, int projectId)
        {
            try
            {
                // Marks the month closed with the current time as ClosingDate. After that,
                // ImportacionCFDI rejects comprobantes whose Fecha falls in that month.
                SetClosed(month, year, projectId, true);
            }
            catch (Exception ex)
            {
                throw new Exception("CloseMonth: " + ex.Message);
            }
        }

        /// <summary>
        /// Importa el CFDI de la incidencia ({UUID}.xml en la carpeta dada) a gMaestraSAT: su UUID, fechas, RFC y total.
        /// El XML debe ser un CFDI timbrado con el UUID de la incidencia, y su mes estar abierto para el proyecto.
        /// </summary>
        public IResult ImportacionCFDI(string path, CLS_Incidents_Info incident, int projectId)
        {
            try
            {
                XElement comprobante;
                try
                {
                    // The file name is the incident UUID plus ".xml" inside the given folder; for
                    // example, folder "C:\x" and UUID "ABC" give "C:\x\ABC.xml". Only an
                    // XmlException becomes an error result. A missing file is caught by the outer
                    // catch and rethrown.
                    comprobante = XDocument.Load(Path.Combine(path, incident.UUID + ".xml")).Root;
                }
                catch (XmlException ex)
                {
                    return new CLS_Result(eTypeResult.Error, "El XML no es válido: " + ex.Message);
                }

                // Compares the local name only, so a Comprobante in any namespace is accepted.
                if (comprobante.Name.LocalName != "Comprobante")
                    return new CLS_Result(eTypeResult.Error, "El XML no es un CFDI.");

                // Searches every descendant, not just direct children. If there is no stamp,
                // timbre is null and Attribute returns null, which leads to the missing-UUID error
                // below.
                XElement timbre = comprobante.Descendants().FirstOrDefault(x => x.Name.LocalName == "TimbreFiscalDigital");
                string uuid = Attribute(timbre, "UUID");
                if (string.IsNullOrWhiteSpace(uuid))
                    return new CLS_Result(eTypeResult.Error, "El CFDI no tiene timbre fiscal (UUID).");

                // The comparison ignores case, so a lowercase UUID in the XML still matches the
                // incident.
                if (!uuid.Equals(incident.UUID, StringComparison.OrdinalIgnoreCase))
                    return new CLS_Result(eTypeResult.Error, $"El UUID del XML ({uuid}) no corresponde a la incidencia ({incident.UUID}).");

                DateTime fecha;
                decimal total;
                // Both values are parsed with the invariant culture. With NumberStyles.Number, a
                // Total of "1,160.50" parses as 1160.50, while "1.160,50" fails and returns the
                // error.
                if (!DateTime.TryParse(Attribute(comprobante, "Fecha"), CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha) ||
                    !decimal.TryParse(Attribute(comprobante, "Total"), NumberStyles.Number, CultureInfo.InvariantCulture, out total))
                    return new CLS_Result(eTypeResult.Error, "El CFDI no tiene fecha o total válidos.");

                // The closing is looked up by the month of the comprobante's own Fecha. A month
                // with no closing record counts as open.
                CLS_GlobalClosings_Info closing = new CLS_GlobalClosings_BAL().GetEntityObjectByYearMonthAndProjectID(fecha.Year, fecha.Month, projectId);
                if (closing != null && closing.IsClosed)
                    return new CLS_Result(eTypeResult.Error, $"El mes {fecha.Month}/{fecha.Year} del proyecto está cerrado.");

                DateTime timbrado;
                // The UUID is stored in upper case, and an RFC is null when Emisor or Receptor is
                // missing. FechaCertificacion is null when FechaTimbrado is absent or does not
                // parse. Cancellation date, status and type come from the incident, not from the
                // XML.
                SaveCFDI(new CLS_HistoricMetadata_Info
                {
                    UUID = uuid.ToUpperInvariant(),
                    RFCEmisor = Attribute(Child(comprobante, "Emisor"), "Rfc"),
                    RFCReceptor = Attribute(Child(comprobante, "Receptor"), "Rfc"),
                    FechaEmision = fecha,
                    FechaCertificacion = DateTime.TryParse(Attribute(timbre, "FechaTimbrado"), CultureInfo.InvariantCulture, DateTimeStyles.None, out timbrado) ? timbrado : (DateTime?)null,
                    FechaCancelacion = incident.CancellationDate,
                    Total = total,
                    Estatus = incident.InvoiceStatus,
                    TipoComprobante = incident.InvoiceType
                }, comprobante.Document.ToString(SaveOptions.DisableFormatting));

                return new CLS_Result(eTypeResult.Success, "Comprobante incorporado correctamente.");
            }
            catch (Exception ex)
            {
                throw new Exception("ImportacionCFDI: " + ex.Message);
            }
        }

        /// <summary>El metadato histórico del comprobante; null si no se descargó.</summary>
        public CLS_HistoricMetadata_Info GetEntityObjectByUUID(string uuid)
        {
            try
            {
                // Delegates to CLS_MetadatosHistoricos_BAL on the same connection, which returns
                // the newest case-insensitive match or null.
                return new CLS_MetadatosHistoricos_BAL(connectionString).GetEntityObjectByUUID(uuid);
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByUUID: " + ex.Message);
            }
        }

        /// <summary>Registra en gMaestraSAT el comprobante descrito por su metadato (sin XML); devuelve si quedó guardado.</summary>
        public bool SaveInGMaestraSAT(CLS_HistoricMetadata_Info metadata)
        {
            try
            {
                // True when either the UPDATE or the fallback INSERT wrote at least one row.
                return SaveCFDI(metadata, null) > 0;
            }
            catch (Exception ex)
            {
                throw new Exception("SaveInGMaestraSAT: " + ex.Message);
            }
        }

        /// <summary>Actualiza el comprobante de gMaestraSAT que tiene su UUID, o lo agrega; devuelve las filas escritas.</summary>
        private int SaveCFDI(CLS_HistoricMetadata_Info cfdi, string xml)
        {
            // This is a factory rather than an array, so the UPDATE and the fallback INSERT each
            // get their own new parameter objects.
            Func<Npgsql.NpgsqlParameter[]> parameters = () => new[]
            {
                SqlHelper.Parameter("uuid", cfdi.UUID), SqlHelper.Parameter("fecha", cfdi.FechaEmision),
                SqlHelper.Parameter("timbrado", cfdi.FechaCertificacion), SqlHelper.Parameter("cancelacion", cfdi.FechaCancelacion),
                SqlHelper.Parameter("emisor", cfdi.RFCEmisor), SqlHelper.Parameter("receptor", cfdi.RFCReceptor),
                SqlHelper.Parameter("total", cfdi.Total), SqlHelper.Parameter("tipo", (int)cfdi.TipoComprobante),
                SqlHelper.Parameter("estatus", (int)cfdi.Estatus), SqlHelper.Parameter("xml", xml)
            };

            // COALESCE keeps the stored XML when @xml is null, which lets SaveInGMaestraSAT update
            // a row without erasing its XML. The ::text cast gives the null parameter a type. The
            // UUID is compared in upper case, so every row with that UUID is updated, whatever its
            // case.
            int rows = SqlHelper.ExecuteNonQuery(connectionString,
                @"UPDATE ""gMaestraSAT"" SET ""FechaFacturacionSAT"" = @fecha, ""FechaTimbradoSAT"" = @timbrado, ""FechaCancelacionSAT"" = @cancelacion,
                      ""RFCEmisorSAT"" = @emisor, ""RFCReceptorSAT"" = @receptor, ""Total"" = @total, ""TipoComprobante"" = @tipo, ""EstatusSAT"" = @estatus,
                      ""XML"" = COALESCE(@xml::text, ""XML"")
                  WHERE UPPER(""UUIDSAT"") = UPPER(@uuid)", parameters());

            // The INSERT runs only when the UPDATE matched no row. The two statements run as
            // separate commands.
            if (rows == 0)
                rows = SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""FechaFacturacionSAT"", ""FechaTimbradoSAT"", ""FechaCancelacionSAT"", ""RFCEmisorSAT"",
                          ""RFCReceptorSAT"", ""Total"", ""TipoComprobante"", ""EstatusSAT"", ""XML"")
                      VALUES (@uuid, @fecha, @timbrado, @cancelacion, @emisor, @receptor, @total, @tipo, @estatus, @xml)", parameters());

            return rows;
        }

        /// <summary>
        /// Returns the first direct child with this local name, ignoring namespace, or null when
        /// there is none.
        /// </summary>
        private static XElement Child(XElement element, string name)
        {
            return element.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        }

        /// <summary>El atributo sin distinguir mayúsculas (CFDI 3.2 los escribe en minúsculas).</summary>
        private static string Attribute(XElement element, string name)
        {
            // A null element or a missing attribute gives null, so chained calls on optional nodes
            // need no null checks.
            return element?.Attributes().FirstOrDefault(x => x.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        /// <summary>
        /// Closing sets ClosingDate to now and clears ReopeningDate; reopening does the reverse.
        /// Both send the same project, year and month to CLS_GlobalClosings_BAL.Save.
        /// </summary>
        private static void SetClosed(int month, int year, int projectId, bool closed)
        {
            new CLS_GlobalClosings_BAL().Save(new CLS_GlobalClosings_Info
            {
                ProjectID = projectId,
                ClosedYear = year,
                ClosedMonth = month,
                IsClosed = closed,
                ClosingDate = closed ? DateTime.Now : (DateTime?)null,
                ReopeningDate = closed ? (DateTime?)null : DateTime.Now
            });
        }

        #endregion
    }
}

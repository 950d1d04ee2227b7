using BlobStorage;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// Los CFDI de gMaestraSAT de un proyecto y su copia en el almacenamiento de blobs (el contenedor que nombra el
    /// setting BlobStorageFolder, relativo a la carpeta del programa). Cada CFDI es el blob {UUID}.xml; los que ya se copiaron quedan registrados en la
    /// tabla DocumentsToImportInBlobStorage de la base del proyecto.
    /// </summary>
    public class CLS_DocumentsToImportInBlobStorage_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_DocumentsToImportInBlobStorage_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>La base del proyecto dado; los blobs se nombran por UUID, único en el SAT, sin el proyecto.</summary>
        public CLS_DocumentsToImportInBlobStorage_BAL(string connectionString, int projectId) : this(connectionString)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Los CFDI de los proyectos facturados entre las fechas (por día), con InClound 1 si ya se copiaron al contenedor.
        /// </summary>
        public static DataTable GetDocumentsGMaestraSAT(List<Project> projects, DateTime startDate, DateTime endDate)
        {
            try
            {
                DataTable documents = new DataTable();

                foreach (Project project in projects)
                {
                    documents.Merge(SqlHelper.ExecuteDataTable(project.EbookConnectionString,
                        @"SELECT g.""NUM_DOC"", @projectId AS ""ProjectId"", @projectName AS ""ProjectName"", g.""FechaFacturacionSAT"", g.""UUIDSAT"",
                              CASE WHEN d.""UUID"" IS NULL THEN 0 ELSE 1 END AS ""InClound"",
                              CASE WHEN d.""UUID"" IS NULL THEN '' ELSE 'Enviado el ' || to_char(d.""SentDate"", 'DD-MM-YYYY HH24:MI') END AS ""Message""
                          FROM ""gMaestraSAT"" g LEFT JOIN ""DocumentsToImportInBlobStorage"" d ON UPPER(d.""UUID"") = UPPER(g.""UUIDSAT"")
                          WHERE g.""FechaFacturacionSAT""::date BETWEEN @start AND @end
                          ORDER BY g.""FechaFacturacionSAT"", g.""NUM_DOC""",
                        SqlHelper.Parameter("projectId", project.Id), SqlHelper.Parameter("projectName", project.Name),
                        SqlHelper.Parameter("start", startDate.Date), SqlHelper.Parameter("end", endDate.Date)), false, MissingSchemaAction.Add);
                }

                return documents;
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsGMaestraSAT: " + ex.Message);
            }
        }

        /// <summary>
        /// Quita de la lista los UUID cuyo blob ya está en el contenedor (y los registra como copiados); devuelve los que faltan.
        /// </summary>
        public List<string> DeleteExistingUUIDS(List<string> uuids)
        {
            try
            {
                BlobContainer container = GetContainer();
                List<string> existing = uuids.FindAll(uuid => container.Exists(BlobName(uuid)));

                existing.ForEach(Register);
                return uuids.Except(existing).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("DeleteExistingUUIDS: " + ex.Message);
            }
        }

        /// <summary>Copia al contenedor el XML de cada CFDI y lo registra como copiado.</summary>
        public void CopyDocumentsToImportInBlobStorage(List<string> uuids)
        {
            try
            {
                BlobContainer container = GetContainer();

                foreach (string uuid in uuids)
                {
                    string xml = SqlHelper.ExecuteScalar(connectionString,
                        @"SELECT ""XML"" FROM ""gMaestraSAT"" WHERE UPPER(""UUIDSAT"") = UPPER(@uuid) AND ""XML"" IS NOT NULL LIMIT 1",
                        SqlHelper.Parameter("uuid", uuid)) as string;

                    if (string.IsNullOrWhiteSpace(xml))
                        throw new Exception($"El documento {uuid} no tiene XML.");

                    container.Upload(BlobName(uuid), xml);
                    Register(uuid);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CopyDocumentsToImportInBlobStorage: " + ex.Message);
            }
        }

        public bool FileExistsInBlobs(int numDoc, string uuid)
        {
            try
            {
                return GetContainer().Exists(BlobName(uuid));
            }
            catch (Exception ex)
            {
                throw new Exception("FileExistsInBlobs: " + ex.Message);
            }
        }

        /// <summary>El XML del CFDI: el blob del contenedor, o el de gMaestraSAT si no está en la nube; null si no se tiene.</summary>
        public string GetXML(int numDoc, string uuid, bool inBlobs)
        {
            try
            {
                if (inBlobs)
                    return GetContainer().Download(BlobName(uuid));

                return SqlHelper.ExecuteScalar(connectionString, @"SELECT ""XML"" FROM ""gMaestraSAT"" WHERE ""NUM_DOC"" = @numDoc",
                    SqlHelper.Parameter("numDoc", numDoc)) as string;
            }
            catch (Exception ex)
            {
                throw new Exception("GetXML: " + ex.Message);
            }
        }

        private void Register(string uuid)
        {
            SqlHelper.ExecuteNonQuery(connectionString,
                @"INSERT INTO ""DocumentsToImportInBlobStorage"" (""UUID"") SELECT UPPER(@uuid)
                  WHERE NOT EXISTS (SELECT 1 FROM ""DocumentsToImportInBlobStorage"" WHERE ""UUID"" = UPPER(@uuid))",
                SqlHelper.Parameter("uuid", uuid));
        }

        private static string BlobName(string uuid)
        {
            return uuid.ToUpperInvariant() + ".xml";
        }

        private static BlobContainer GetContainer()
        {
            string folder = ConfigurationManager.AppSettings["BlobStorageFolder"];

            if (string.IsNullOrWhiteSpace(folder))
                throw new Exception("No está configurado el contenedor de blobs (BlobStorageFolder).");

            return new BlobContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
        }

        #endregion
    }
}

using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.EntityObjects.SATProcess;
using System;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Importación de las incidencias (CFDI) a la base eBook de un proyecto, con la apertura y el cierre del mes.
    /// </summary>
    public class CLS_ImportIncidents_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_ImportIncidents_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Reabre el mes del proyecto; devuelve verdadero si el mes queda abierto.</summary>
        public bool OpenMonth(int month, int year, int projectId)
        {
            try
            {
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
                SetClosed(month, year, projectId, true);
            }
            catch (Exception ex)
            {
                throw new Exception("CloseMonth: " + ex.Message);
            }
        }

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

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess
{
    /// <summary>
    /// Una solicitud de descarga de usuario (tabla SolicitudesUsuario de la base central).
    /// </summary>
    public class CLS_SolicitudUsuario_Info
    {
        #region Properties

        public string IdInterno { get; set; }
        public int IdProject { get; set; }

        #endregion
    }
}

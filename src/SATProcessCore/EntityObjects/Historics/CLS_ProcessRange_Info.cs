namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Lo que se encontró al revisar el rango pedido para un proyecto: "[OK]" o los avisos, uno por línea.
    /// </summary>
    public class CLS_ProcessRange_Info
    {
        #region Properties

        public int ProjectId { get; set; }
        public string Message { get; set; }

        #endregion
    }
}

namespace NASA.PROCNASA.GLOBAL
{
    /// <summary>
    /// Acciones que se anotan en el historial de una solicitud.
    /// </summary>
    public enum Acciones
    {
        Creacion_de_solicitud
    }
}

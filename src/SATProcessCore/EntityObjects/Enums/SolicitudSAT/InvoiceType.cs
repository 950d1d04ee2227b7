namespace SATProcessCore.EntityObjects.Enums.SolicitudSAT
{
    /// <summary>
    /// Comprobantes que pide una solicitud SAT: los emitidos por el RFC o los recibidos (columna TipoComprobante).
    /// </summary>
    public enum InvoiceType
    {
        Emitidos = 0,
        Issued = Emitidos,
        Emitted = Emitidos,
        Recibidos = 1
    }
}

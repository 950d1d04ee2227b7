namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Estatus del comprobante ante el SAT.
    /// </summary>
    public enum InvoiceStatus
    {
        Vigente = 0,
        Cancelado = 1
    }
}

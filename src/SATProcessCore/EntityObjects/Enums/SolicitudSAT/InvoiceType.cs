using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Enums.SolicitudSAT
{
    /// <summary>
    /// Tipo de comprobante de una solicitud al SAT. Emitidos se nombra también Issued y Emitted (un solo valor).
    /// </summary>
    public enum InvoiceType
    {
        [Description("Emitidos")]
        Emitidos = 0,
        Issued = Emitidos,
        Emitted = Emitidos,

        [Description("Recibidos")]
        Recibidos = 1
    }
}

namespace SATProcessCore.EntityObjects.Enums
{
    /// <summary>
    /// Tipos de documento que descarga el servicio; los nombres son las claves (DocumentKey) de la tabla DocumentTypes.
    /// Los nombres de un mismo documento son un solo valor: CSD/CFDI son CD_CFDI, CSFD es CD_METADATOS y Verificacion
    /// es CD_VERIFICACION_CANCELADOS (la bitácora los lee por esos nombres).
    /// </summary>
    public enum eDocumentType
    {
        CD_CFDI = 1,
        CSD = CD_CFDI,
        CFDI = CD_CFDI,
        CD_METADATOS = 2,
        CSFD = CD_METADATOS,
        CD_RepDig = 3,
        CD_STANDARD_REPDIG_CFDI_METADATA_ZIP = 4,
        CD_ACUSE_SAT = 5,
        CD_FORMATOS_ADD = 6,
        CD_METADATOS_CFDI_41_ZIP = 7,
        CD_VERIFICACION_CANCELADOS = 8,
        Verificacion = CD_VERIFICACION_CANCELADOS,
        Visor = 9,
        EBR = 10,
        ETD = 11,
        Movement = 12,
        Claims = 13,
        DatosAnuales = 14,
        Declaraciones = 15,
        ReciboNomina = 16,
        Notificaciones = 17,
        ReciboDIOT = 18,
        SituacionFiscal = 19,
        OpinionCumplimiento = 20,
        FACTURAELECTRONICA = 21,
        FACTURAELECTRONICARECIBIDA = 22,
        FACTURANOMINAELECTRONICARECIBIDA = 23,
        RETENCIONES = 24,
        COMPROBANTESRETENCIONELECTRONICA = 25,
        COMPROBANTESRETENCIONELECTRONICARECIBIDA = 26
    }
}

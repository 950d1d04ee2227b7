namespace SATProcessCore.EntityObjects.Enums.SolicitudSAT
{
    /// <summary>
    /// Estatus de una solicitud SAT (columna EstatusAuditaNET de la tabla Solicitudes de la base del proyecto),
    /// como lo va dejando el servicio SATProcess.
    /// </summary>
    public enum Status
    {
        Nueva = 0,
        Aceptada = 1,
        Procesando = 2,
        Terminada = 3,
        Error = 4,
        Rechazada = 5,
        Vencida = 6,
        Descargando = 7,
        Extrayendo = 8,
        Importando = 9,
        Esperando_descarga = 10,
        Importada = 11,
        Descarga_Fallida = 12,
        Extraccion_Fallida = 13,
        Importacion_Fallida = 14,
        Recuperar = 15,
        Recuperando = 16,
        Recuperacion_Fallida = 17,
        Esperando_Descarga_ = 18,
        Descargada = 19,
        No_responded_ = 20,
        Detenido = 21,
        Failed = 22,
        Reemplazar_Solicitud = 23,
        Desconocido = 24,
        Encolado_Descargando = 25,
        Por_descargar = 26,
        Extraido = 27,
        Finalizado = 28,
        Por_Extraer = 29,
        Por_Importar = 30,
        Detenido_por_entorno = 31,
        Detenido_por_SAT = 32,
        Extraccion_detenido = 33,
        Paquete_Incompleto = 34,
        Importacion_detenida = 35,
        Finalizando = 36,
        Paquete_Incompleto_Detenido = 37
    }
}

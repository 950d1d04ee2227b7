namespace ServerZeroCore.Global.Enumeradores
{
    /// <summary>
    /// Periodicidad de una tarea programada. Los nombres de una misma periodicidad son un solo valor.
    /// </summary>
    public enum ePeriodicidad
    {
        /// <summary>Sin periodicidad asignada.</summary>
        NoDefinido = -1,

        /// <summary>Una sola ejecución.</summary>
        UnaVez = 0,

        Diario = 1,
        Diaria = Diario,

        DiasSemana = 2,
        Semanal = DiasSemana,

        DiaMes = 3,
        Mensual = DiaMes
    }
}

namespace ServerZeroCore.Global.Enumeradores
{
    /// <summary>
    /// Regla de una tarea mensual: días específicos del mes, o el primer/segundo/.../último día de la semana elegido.
    /// El valor es la posición en la lista de reglas de las pantallas.
    /// </summary>
    public enum eReglasMensuales
    {
        DiasEspecificos = 0,
        Primer = 1,
        Segundo = 2,
        Tercer = 3,
        Cuarto = 4,
        Ultimo = 5
    }
}

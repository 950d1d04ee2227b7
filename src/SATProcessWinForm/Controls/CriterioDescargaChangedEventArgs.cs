using System;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// El criterio de descarga que se acaba de elegir (0 rango de fechas, 1 lista de UUIDs).
    /// </summary>
    public class CriterioDescargaChangedEventArgs : EventArgs
    {
        public CriterioDescargaChangedEventArgs(object nuevoValor)
        {
            NuevoValor = nuevoValor;
        }

        public object NuevoValor { get; }
    }
}

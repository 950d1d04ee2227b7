using SATProcessWinForm.Clasess.Customers;

namespace SATProcessCore.EntityObjects.Customers
{
    /// <summary>
    /// Empresa (cliente) con su volumen diario de facturación: el configurado por el usuario y el calculado
    /// de sus facturas. TipoPromedio: 1 calculado, 2 configurado.
    /// </summary>
    public class CLS_Customer_Info : ICustomerWithAverage
    {
        #region Properties

        public int Id { get; set; }
        public int ProjectId { get; set; }
        public string Rfc { get; set; }
        public string Nombre { get; set; }
        public double PromedioConfiguradoEmitido { get; set; }
        public double PromedioCalculadoEmitido { get; set; }
        public double PromedioConfiguradoRecibido { get; set; }
        public double PromedioCalculadoRecibido { get; set; }
        public int TipoPromedio { get; set; }

        #endregion
    }
}

namespace SATProcessWinForm.Clasess.Customers
{
    /// <summary>
    /// Empresa con volumen de facturación, tal como se elige en la lista de empresas.
    /// </summary>
    public interface ICustomerWithAverage
    {
        int Id { get; }
    }
}

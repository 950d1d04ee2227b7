namespace SATProcessWinForm.Clasess.Customers.interfaces
{
    /// <summary>
    /// Quien muestra las empresas y debe releerlas cuando cambian sus volúmenes.
    /// </summary>
    public interface IObserverCustomers
    {
        void update();
    }
}

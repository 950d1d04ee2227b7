/*
 * Keeps a list of the customer screens that have subscribed, and notify calls update on each of
 * them in the order they attached.
 */
using SATProcessWinForm.Clasess.Customers.interfaces;
using System.Collections.Generic;

namespace SATProcessWinForm.Clasess.Customers
{
    /// <summary>
    /// Avisa a las pantallas suscritas que los volúmenes de las empresas cambiaron.
    /// </summary>
    public class CusomerObservable
    {
        #region Fields

        private readonly List<IObserverCustomers> observers = new List<IObserverCustomers>();

        #endregion

        #region Methods

        /// <summary>
        /// Duplicates are not checked, so an observer attached twice is updated twice.
        /// </summary>
        public void attach(IObserverCustomers observer)
        {
            observers.Add(observer);
        }

        public void notify()
        {
            // Looping over a copy lets an update attach another observer without breaking the
            // loop; that newcomer is not called in the same pass.
            foreach (IObserverCustomers observer in observers.ToArray())
            {
                observer.update();
            }
        }

        #endregion
    }
}

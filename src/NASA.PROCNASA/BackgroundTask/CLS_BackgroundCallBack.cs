using System;
using System.Threading;

namespace NASA.PROCNASA.BackgroundTask
{
    /// <summary>
    /// Corre un método en un hilo de fondo y entrega sus avisos (<see cref="FireEvent"/>) en el hilo de la interfaz
    /// que lo arrancó, por el evento <see cref="GralCallBack"/>.
    /// </summary>
    public class CLS_BackgroundCallBack
    {
        #region Fields

        private SynchronizationContext uiContext = SynchronizationContext.Current;
        private int uiThreadId = Thread.CurrentThread.ManagedThreadId;

        #endregion

        public event EventHandler<CLS_BackgroundResponse> GralCallBack;

        #region Methods

        public void RunMethod(Thread thread)
        {
            if (SynchronizationContext.Current != null)
            {
                uiContext = SynchronizationContext.Current;
                uiThreadId = Thread.CurrentThread.ManagedThreadId;
            }

            thread.IsBackground = true;
            thread.Start();
        }

        public void FireEvent(CLS_BackgroundResponseInfo info)
        {
            CLS_BackgroundResponse response = new CLS_BackgroundResponse(info);

            if (uiContext == null || Thread.CurrentThread.ManagedThreadId == uiThreadId)
                GralCallBack?.Invoke(this, response);
            else
                uiContext.Send(state => GralCallBack?.Invoke(this, response), null);
        }

        #endregion
    }
}

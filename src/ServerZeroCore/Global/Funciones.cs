using System;
using System.IO;
using System.Threading;

namespace ServerZeroCore.Global
{
    /// <summary>
    /// Funciones generales de ServerZero.
    /// </summary>
    public static class Funciones
    {
        #region Methods

        /// <summary>
        /// El texto del archivo; si otro proceso lo tiene abierto, reintenta hasta que pasen los milisegundos dados.
        /// </summary>
        public static string FileReadAllText(string path, double timeoutMilliseconds)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (true)
            {
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader reader = new StreamReader(stream))
                        return reader.ReadToEnd();
                }
                catch (IOException) when (!(DateTime.Now > limit) && File.Exists(path))
                {
                    Thread.Sleep(100);
                }
            }
        }

        #endregion
    }
}

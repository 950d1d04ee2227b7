/*
 * Wraps XtraMessageBox so that each kind of user message gets a fixed Spanish caption and a
 * matching icon. Each call blocks until the user closes the box.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace SATProcessWinForm.Clasess.Helpers.Alerts
{
    /// <summary>
    /// Mensajes al usuario: error, advertencia, éxito y pregunta de sí o no.
    /// </summary>
    public static class Alerts
    {
        #region Methods

        public static void Error(string message)
        {
            XtraMessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string message)
        {
            XtraMessageBox.Show(message, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Successful(string message)
        {
            XtraMessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true only when the user picks Yes; any other result gives false.
        /// </summary>
        public static bool Question(string message)
        {
            return XtraMessageBox.Show(message, "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        #endregion
    }
}

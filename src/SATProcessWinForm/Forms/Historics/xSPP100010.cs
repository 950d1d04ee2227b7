using DevExpress.XtraEditors;
using System;

namespace SATProcessWinForm.Forms.Historics
{
    /// <summary>
    /// Visor del XML de un comprobante (de una incidencia o de un documento).
    /// </summary>
    public partial class xSPP100010 : XtraForm
    {
        #region Form members

        public xSPP100010()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>El XML que se muestra.</summary>
        public string Xml
        {
            get { return XmlMemoEdit.Text; }
            set { XmlMemoEdit.Text = value; }
        }

        #endregion
    }
}

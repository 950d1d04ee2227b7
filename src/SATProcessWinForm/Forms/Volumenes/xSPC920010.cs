/*
 * Sets a configured daily volume, issued and received, for a list of customers handed to the
 * constructor, which the form binds to a read-only grid. The two radio buttons switch between the
 * calculated mode, checked at start with both spin editors hidden, and the configured mode, which
 * shows them. Saving checks the mode and both values, passes every customer id and both values to
 * one update call, then notifies the observable and closes.
 */
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.WinForms;
using SATProcessCore.EntityObjects.Customers;
using SATProcessWinForm.Clasess.Customers;
using SATProcessWinForm.Clasess.Helpers.Alerts;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.Volumenes
{
    public partial class xSPC920010 : eBookGeneralRibbonForm
    {
        CusomerObservable customerObservable;
        private System.Collections.Generic.List<ICustomerWithAverage> _customerSelected;
        /// <summary>
        /// The setter only assigns when the reference differs, and nothing else reacts to the
        /// change.
        /// </summary>
        private System.Collections.Generic.List<ICustomerWithAverage> CustomerSelected
        {
            get { return _customerSelected; }
            set { if (_customerSelected != value) _customerSelected = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the grid. The list must be
        /// assigned before binding, since addCustomerToDatasource reads CustomerSelected.
        /// </summary>
        public xSPC920010(System.Collections.Generic.List<ICustomerWithAverage> customersSelected,CusomerObservable customerObservable)
        {
            InitializeComponent();
            this.customerObservable = customerObservable;    
            CustomerSelected = customersSelected;
            addCustomerToDatasource();
        }

        #region LoadEvents
        private void xSPC920010_Load(object sender, EventArgs e)
        {
            // Shows the form's Name value in the status bar item of the base form.
            FormNameBarStaticItem.Caption = this.Name;
        }
        #endregion

        #region RibbonPage Clicks
        private void cancelSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(Alerts.Question("¿Seguro que deseas cancelar? Los cambios no guardados se perderán."))
                Close();
        }

        private void saveVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Saving is refused in calculated mode, which is the default, so the user must
                // click Configurado before any value is stored.
                if (!configuredAverageRadioButton.Checked)
                {
                    Alerts.Warning("Debe agregar un volumen configurable");
                    return;
                }

                // Each value must lie in 1..1,000,000 inclusive: 1,000,000 passes and 1,000,001 or
                // 0 is rejected. Only the issued editor has a MaxValue in the designer, so this
                // check alone bounds the received value.
                if (volumenDiarioEmitidosSpinEdit.Value <= 0)
                {
                    Alerts.Warning("No se permiten números negativos o valores en ceros");
                    return;
                }
                if (volumenDiarioEmitidosSpinEdit.Value > 1000000)
                {
                    Alerts.Warning("El valor no puede superar 1 millón.");
                    return;
                }

                if (volumenDiarioRecibidosSpinEdit.Value <= 0)
                {
                    Alerts.Warning("No se permiten números negativos o valores en ceros");
                    return;
                }
                if (volumenDiarioRecibidosSpinEdit.Value > 1000000)
                {
                    Alerts.Warning("El valor no puede superar 1 millón.");
                    return;
                }

                var configuravleAverageEmitidos = System.Convert.ToDouble(volumenDiarioEmitidosSpinEdit.Value);
                var configuravleAverageRecibidos = System.Convert.ToDouble(volumenDiarioRecibidosSpinEdit.Value);

                // Ids are copied in list order, and an empty list still reaches update with an
                // empty array.
                int[] customersArray = new int[CustomerSelected.Count];

                for (int i = 0; i < CustomerSelected.Count; i++)
                {
                    int id = CustomerSelected[i].Id;
                    customersArray[i] = id;
                }

                CLS_Customers cLS_Customers = new CLS_Customers();
                cLS_Customers.update(customersArray, configuravleAverageEmitidos, configuravleAverageRecibidos);
                // Observers are notified only after update returns, and the form closes only on
                // success.
                customerObservable.notify();
                Alerts.Successful("Sus datos fueron guardados satisfactoriamente");
                Close();
            }
            catch (Exception e1)
            {
                // Any exception, including one from update, shows its message and leaves the form
                // open with the entered values.
                Alerts.Error(e1.Message);
            }
        }

        #endregion

        #region RadioButton Clicks
        private void configuredAverageRadioButton_Click(object sender, EventArgs e)
        {
            textAverageConfigured.Visible = true;
            // Both layout items are made always visible together, so the two values are always
            // entered side by side.
            layoutControlItemConfigured.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItemRecibidos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            textAverageCalculated.Visible = false;
        }

        private void calculatedAverageRadioButton_Click(object sender, EventArgs e)
        {
            textAverageConfigured.Visible = false;
            textAverageCalculated.Visible = true;
            layoutControlItemConfigured.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemRecibidos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Methods
        public void addCustomerToDatasource()
        {
            // The grid binds columns by FieldName Id, Rfc, Nombre and TipoPromedio, and shows only
            // Rfc and Nombre.
            object[] customers = CustomerSelected.Cast<object>().ToArray();
            EmpresasAfectadasGridControl.DataSource = customers;
        }
        #endregion
    }
}

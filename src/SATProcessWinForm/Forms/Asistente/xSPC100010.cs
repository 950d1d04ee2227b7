/*
 * Edits advanced settings in a ribbon form. Load creates the controller, the background callback
 * and the loading splash, then binds four editors to ConfigurationInfo: expiration hours and
 * parallel downloads, extractions and importations. It then fills three disabled editors with
 * limits taken from the controller, or from a web service download when those are missing or not
 * positive. Saving checks the four bound values and, if all are positive, sets DialogResult to OK,
 * which ends a modal display of the form.
 */
using System;
using System.Windows.Forms;
using SATProcessWinForm.Clasess.AutomaticDownload;
using NASA.PROCNASA.BackgroundTask;
using SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using NASA.PROCNASA.Controls;
using LORVAVEX.MINETRA.WinForms;

namespace SATProcessWinForm.Forms.Asistente
{
    public partial class xSPC100010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Created in Load, so LoadAutomaticParams only works after Load has run; called earlier,
        /// it fails on a null controller and rethrows as a plain Exception.
        /// </summary>
        private SATProcessWinForm.Clasess.AutomaticDownload.AutomaticDownloadController controller;

        /// <summary>
        /// A caller may set this before the form loads; the bindings write edits straight into its
        /// properties, so the object holds the user's values when the form returns OK.
        /// </summary>
        public SATProcessCore.EntityObjects.Configuration.Service.CLS_Configuration_Info ConfigurationInfo { get; set; }

        /// <summary>
        /// The callback's GralCallBack handler drives _Splash, which Load creates right after
        /// subscribing, so the splash exists before any callback can use it.
        /// </summary>
        private CLS_BackgroundCallBack _CallBack = null;
        private CTRL_LoadingSplash _Splash = null;

        public xSPC100010()
        {
            InitializeComponent();
        }

        private void xSPC100010_Load(object sender, EventArgs e)
        {
            try
            {
                this.FormNameBarStaticItem.Caption = this.Name;
                controller = new SATProcessWinForm.Clasess.AutomaticDownload.AutomaticDownloadController();
                _CallBack = new CLS_BackgroundCallBack();
                _CallBack.GralCallBack += _CallBack_GralCallBack;
                _Splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.General);

                #region Configurar Campos de Captura
                // With no object supplied, a default instance gives the bindings a target, and the
                // editors start from its property values instead of the designer defaults.
                if(this.ConfigurationInfo == null) { this.ConfigurationInfo = new SATProcessCore.EntityObjects.Configuration.Service.CLS_Configuration_Info(); }
                // Property names are bound as strings, so renaming ExpirationHours or its siblings
                // on the configuration type breaks only at runtime, when the binding is created.
                this.HoursExpiredspinEdit.DataBindings.Add("EditValue", this.ConfigurationInfo, "ExpirationHours");
                this.DownloadsSpinEdit.DataBindings.Add("EditValue", this.ConfigurationInfo, "ParallelDownloads");
                this.ExtractionsSpinEdit.DataBindings.Add("EditValue", this.ConfigurationInfo, "ParallelExtractions");
                this.ImportationsSpinEdit.DataBindings.Add("EditValue", this.ConfigurationInfo, "ParallelImportations");
                #endregion

                // Runs after the bindings, so a failure here still leaves the four editable fields
                // bound.
                LoadAutomaticParams();

            }
            catch (Exception f)
            {
                // Any failure in Load, including the exception rethrown by LoadAutomaticParams,
                // ends up in this message box and the form stays open in a partly set up state.
                MessageBox.Show("xSPC500012_Load:" + f.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region UI Actions

        private void SaveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When a check fails, FormIsValid has already shown its message, so the form stays
            // open with no further action.
            if (FormIsValid())
            {
                MessageBox.Show("Configuración avanzada guardada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region Métodos
        private void _CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Only these five step names are handled; any other value is ignored without a
                // message.
                switch (e.Response.StepCustom)
                {
                    case "SHOW_LOADING":
                        if (!_Splash.Visible)
                        {
                            _Splash.Visible = true;
                        }
                        _Splash.SetCaption(e.Response.MssgGral);
                        // The description is updated only when a detail text is present, so a
                        // blank MssgDet keeps the previous description on the splash.
                        if (!string.IsNullOrWhiteSpace(e.Response.MssgDet))
                        {
                            _Splash.SetDescription(e.Response.MssgDet);
                        }
                        break;
                    case "HIDE_LOADING":
                        _Splash.Visible = false;
                        break;
                    case "ERROR":
                        if (_Splash.Visible)
                        {
                            _Splash.Visible = false;
                        }
                        MessageBox.Show(e.Response.MssgError ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Turns the inherited event flag back on after an error, so the form
                        // reacts to its events again.
                        this.bEnableEvents = true;
                        break;
                    case "SHOW_INFO":
                        if (_Splash.Visible)
                        {
                            _Splash.Visible = false;
                        }
                        MessageBox.Show(e.Response.MssgGral ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "FINISHED":
                        MessageBox.Show(e.Response.MssgGral ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception f)
            {
                MessageBox.Show("_CallBack_GralCallBack:" + f.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Each check turns the editor's decimal into text and parses it as an int (72 becomes
        /// "72", then 72). The first value at or below zero shows its own message and returns
        /// false. The designer minimum of 1 normally keeps the editors above that.
        /// </summary>
        private bool FormIsValid()
        {
            try
            {
                if (int.Parse(this.HoursExpiredspinEdit.EditValue.ToString()) <= 0)
                {
                    MessageBox.Show("La número de horas de vencimiento no puede ser menor a cero", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (int.Parse(this.DownloadsSpinEdit.EditValue.ToString()) <= 0)
                {
                    MessageBox.Show("La número de descargas simultáneas no puede ser menor a cero", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (int.Parse(this.ExtractionsSpinEdit.EditValue.ToString()) <= 0)
                {
                    MessageBox.Show("El número de extracciones simultáneas no puede ser menor a cero", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (int.Parse(this.ImportationsSpinEdit.EditValue.ToString()) <= 0)
                {
                    MessageBox.Show("El número de importaciones simultáneas no puede ser menor a cero", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("WizardPageAvancedConfiguration_PageValidating:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return true;
        }

        #region Nuevos Métodos
        public void LoadAutomaticParams()
        {
            try
            {

                // The stored parameters are kept only if all three limits are positive. If
                // LimiteCfdi is 0, for example, the whole set is fetched again through the web
                // service DAL.
                IAutomaticDownloadParamsInfo paramsActual = controller.findOne();
                if (paramsActual == null || paramsActual.LimiteCfdi <= 0 || paramsActual.LimiteSolicitud <= 0 || paramsActual.TotalDivisiones <= 0)
                {
                    paramsActual = ((IAutomaticDownloadParamsDAL)new CLS_AutomaticDownloadParams_DAL("")).downloadParametersByWS();
                }

                if (paramsActual != null)
                {
                    // Fills the disabled editors, so these limits are for display only and are not
                    // part of the bound configuration.
                    this.LimiteCfdiSpinEdit.Value = (decimal)paramsActual.LimiteCfdi;
                    this.LimiteSolicitudesSpinEdit.Value = (decimal)paramsActual.LimiteSolicitud;
                    this.TotalDivisionesSpinEdit.Value = (decimal)paramsActual.TotalDivisiones;
                }

            }
            catch (Exception ex)
            {
                // Adds the method name to the message; the catch in Load then shows it to the
                // user.
                throw new Exception("LoadAutomaticParams: " + ex.Message);
            }

        }

        #endregion
        #endregion


    }
}

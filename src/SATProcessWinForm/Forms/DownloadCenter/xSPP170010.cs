/*
 * Edits the default download schedule and the list of companies for one document type, then saves
 * them. The caller must set DocumentTypeInfo and SchedulingDocumentInfo before showing the form.
 * Load copies the stored schedule into the editors and chooses which layout rows are visible.
 * Shown starts LoadData on a worker thread through CallBack. LoadData reports its progress and the
 * project list as StepCustom messages, and CallBack_GralCallBack turns those messages into changes
 * to the splash and the company list. When the user checks a company, the form checks that
 * company's module licenses through VerifyProject. Save collects every editor back into
 * DocumentTypeInfo and SchedulingDocumentInfo.Companies and persists them.
 */
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks;
using NASA.PROCNASA.BackgroundTask;
using SATProcessCore.BusinessLayer.Configuration.Service;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    public partial class xSPP170010 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        #region Variables de clase
        /// <summary>
        /// Runs LoadData on a background thread and routes each CLS_BackgroundResponseInfo it fires
        /// to CallBack_GralCallBack, keyed by StepCustom.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Loading overlay that the SHOW_LOADING and HIDE_LOADING steps show and hide.
        /// </summary>
        NASA.PROCNASA.Controls.CTRL_LoadingSplash loadingSplash;

        /// <summary>
        /// Created in Load. Save uses it to persist DocumentTypeInfo, and a positive return count
        /// counts as success.
        /// </summary>
        IDefaultDocumentTypeSchedules DefaultDocumentTypeSchedules;
        IRequiredModules RequiredModules;

        /// <summary>
        /// Must be set before the form loads. Load throws if it is null, and the company ItemCheck
        /// handler unchecks every item while it is null.
        /// </summary>
        public CLS_DefaultDocumentTypeSchedules_Info DocumentTypeInfo { get; set; }
        /// <summary>
        /// LOAD_PROJECTS reads its Companies to pre-check saved companies, and GetData replaces
        /// that list wholesale on save.
        /// </summary>
        public CLS_SchedulingDocument_Info SchedulingDocumentInfo { get; set; }
        public CLS_DownloadCenterTemplateFields_Info DownloadCenterTemplateFieldsInfo { get; set; }
        /// <summary>
        /// May be preset by the caller. LoadData fetches projects only when this is null or empty,
        /// and both GetData and the ItemCheck handler look up checked ids in it.
        /// </summary>
        public List<SATProcessCore.EntityObjects.Permissions.Project> Projects { get; set; }
        SATProcessCore.EntityObjects.Permissions.ProjectPermission ProjectPermission;
        /// <summary>
        /// Inner checked list of CompanyComboBoxEdit's popup. It is cached after the first popup so
        /// the ItemCheck handler is attached only once.
        /// </summary>
        DevExpress.XtraEditors.CheckedListBoxControl ListBoxControl;
        /// <summary>
        /// Set while the select-all item is being processed, so ItemCheck events raised for the
        /// other items during that loop return early.
        /// </summary>
        bool SelectAll;
        #endregion

        #region Constructor
        public xSPP170010()
        {
            InitializeComponent();
        }
        #endregion

        #region FormsEvents
        private void xSPP170010_Load(object sender, EventArgs e)
        {
            try
            {
                // Steps run in a fixed order: services first, then the stored values, then the
                // radio item values, then visibility. Any exception, including a missing
                // DocumentTypeInfo or a bad DocumentKey from ShowControls, ends up in one message
                // box.
                FormNameBarStaticItem.Caption = this.Name;

                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;
                loadingSplash = new NASA.PROCNASA.Controls.CTRL_LoadingSplash(this, NASA.PROCNASA.Controls.CTRL_LoadingSplash.eLoadingType.Local, DevExpress.Utils.HorzAlignment.Center);

                // The business objects get an empty string argument here, the same as
                // RequiredModules below.
                DefaultDocumentTypeSchedules = new CLS_DefaultDocumentTypeSchedules_BAL("");
                RequiredModules = new CLS_RequiredModules_BAL("");

                //Cargar la informacion del documento
                if (DocumentTypeInfo == null)
                {
                    throw new Exception("No se logró cargar la información del documento programado.");
                }
                else
                {
                    StatusCheckEdit.Checked = DocumentTypeInfo.Status;
                    TimetimeEdit.EditValue = DocumentTypeInfo.DefaultExecutionTime;
                    IntervaloSpinEdit.EditValue = DocumentTypeInfo.DefaultInterval;
                    ReglaComboBoxEdit.Text = DocumentTypeInfo.DefaultRule;
                    UnidadTiempoComboBoxEdit.Text = DocumentTypeInfo.DefaultUnitOfTime;
                    // The combo's item order must match eReglasMensuales. Item 0, "Días
                    // específicos", pairs with DiasEspecificos, and Save casts SelectedIndex
                    // straight back to the enum.
                    ReglasMensualescomboBoxEdit.SelectedIndex = (int)DocumentTypeInfo.DefaultMonthRule;
                    // Index 0 of the combo is the placeholder "Día", so a weekday shifts up by
                    // one. For example, DayOfWeek.Monday (1) selects index 2, and an empty array
                    // selects the placeholder.
                    WeekOfDaycomboBoxEdit.SelectedIndex = (DocumentTypeInfo.DefaultDaysOfWeek == null || DocumentTypeInfo.DefaultDaysOfWeek.Length == 0) ? 0 : (int)DocumentTypeInfo.DefaultDaysOfWeek[0] + 1;

                    // Replaces the designer's numeric item values with ePeriodicidad values. This
                    // must happen before any SelectedIndex change, because
                    // radioGroup1_SelectedIndexChanged and Save cast Value to ePeriodicidad.
                    radioGroup1.Properties.Items[0].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.Diaria;
                    radioGroup1.Properties.Items[1].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.Semanal;
                    radioGroup1.Properties.Items[2].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.Mensual;

                    // NoDefinido is treated as daily. The weekly and monthly cases also restore
                    // their saved day selections.
                    switch (DocumentTypeInfo.DefaultPeriodicity)
                    {
                        case ServerZeroCore.Global.Enumeradores.ePeriodicidad.NoDefinido:
                        case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Diaria:
                            radioGroup1.SelectedIndex = 0;
                            break;
                        case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Semanal:
                            radioGroup1.SelectedIndex = 1;
                            SetSelectedDaysOfWeek();
                            break;
                        case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Mensual:
                            radioGroup1.SelectedIndex = 2;
                            SetSelectDaysOfMonth(DocumentTypeInfo.DefaultDaysOfMonth);
                            break;
                    }
                }

                DaysOfMonthPopupContainerEdit.Properties.PopupFormMinSize = new Size(169,130);

                // Called directly so the row visibility matches the selection even when the
                // assignments above did not change SelectedIndex and so raised no event.
                radioGroup1_SelectedIndexChanged(radioGroup1, null);

                // Runs after the schedule rows are set, and adds or removes the download-parameter
                // and voucher rows for this document type.
                ShowControls(DocumentTypeInfo.DocumentKey);

                if (DocumentTypeInfo.DefaultPeriodicity == ServerZeroCore.Global.Enumeradores.ePeriodicidad.NoDefinido)
                {
                    radioGroup1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP170010_Load: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void xSPP170010_Shown(object sender, EventArgs e)
        {
            try
            {
                // Starts the project load only after the form is visible, so the splash has a
                // window to appear on.
                CallBack.RunMethod(new Thread(delegate () { LoadData(); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP120010_Shown: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs each time the company drop-down opens, but the hook is installed only on the first
        /// opening.
        /// </summary>
        private void CompanyComboBoxEdit_Popup(object sender, EventArgs e)
        {
            Control popup = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (ListBoxControl == null)
            {
                // Finds the checked list by its fixed position inside the popup window: the fourth
                // child control, then that child's first control.
                ListBoxControl = popup.Controls[3].Controls[0] as DevExpress.XtraEditors.CheckedListBoxControl;
                ListBoxControl.ItemCheck += checkedListBoxControl1_ItemCheck;
            }
        }

        /// <summary>
        /// Vets a company at the moment it becomes checked, and unchecks it if VerifyProject
        /// returns any text. The list's first item acts as select-all, and checking it vets every
        /// project in a single pass.
        /// </summary>
        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            DevExpress.XtraEditors.Controls.CheckedListBoxItem item = null;

            try
            {
                // Only transitions to Checked are vetted. Unchecking, indeterminate states and
                // events raised by the select-all loop itself return immediately.
                if(SelectAll || e.State == System.Windows.Forms.CheckState.Unchecked || e.State == System.Windows.Forms.CheckState.Indeterminate)
                    return;

                var checkedListBoxControl = (CheckedListBoxControl)sender;
                item = (DevExpress.XtraEditors.Controls.CheckedListBoxItem)checkedListBoxControl.GetItem(e.Index);

                // Without a document type there is nothing to verify against, so the check is
                // rejected.
                if(DocumentTypeInfo == null)
                {
                    item.CheckState = CheckState.Unchecked;
                    return;
                }

                int IdProject = 0;
                SATProcessCore.EntityObjects.Permissions.Project projectInfo = null;
                string errorMessage = string.Empty;

                // Index 0 is the select-all entry, and its loop skips items whose value is the
                // select-all caption in Spanish or English.
                if (e.Index == 0)
                {
                    if(SelectAll == false)
                    {
                        // Raising the flag first makes the unchecking inside the loop re-enter
                        // this handler and return without recursing.
                        SelectAll = true;

                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem itemIn in checkedListBoxControl.Items)
                        {
                            string itemValue = Convert.ToString(itemIn.Value);

                            if (itemValue.Equals("(Seleccionar Todos)", StringComparison.CurrentCultureIgnoreCase) ||
                            itemValue.Equals("(Select All)", StringComparison.CurrentCultureIgnoreCase))
                                continue;

                            // Parses the item value back to the project id that LOAD_PROJECTS
                            // stored. A failed parse leaves 0.
                            int.TryParse(itemValue, out IdProject);
                            projectInfo = Projects.Find(x => x.Id == IdProject);

                            string msg = VerifyProject(projectInfo);

                            if (!string.IsNullOrWhiteSpace(msg))
                            {
                                errorMessage += "<b><size=10>" + projectInfo.Name + ":</size></b>" + Environment.NewLine + msg + Environment.NewLine;
                                // Unchecks only the rejected projects, so the accepted ones stay
                                // checked from the select-all action. All rejection messages are
                                // shown together afterwards in one HTML-formatted box.
                                itemIn.CheckState = CheckState.Unchecked;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(errorMessage, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning, DevExpress.Utils.DefaultBoolean.True);
                        }

                        SelectAll = false;
                    }
                }
                else
                {
                    // A single item is vetted on its own. A rejection unchecks it and shows that
                    // project's name with the reasons.
                    SelectAll = false;

                    int.TryParse(Convert.ToString(item.Value), out IdProject);
                    projectInfo = Projects.Find(x => x.Id == IdProject);
                    errorMessage = VerifyProject(projectInfo);

                    if(!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        item.CheckState = CheckState.Unchecked;
                        DevExpress.XtraEditors.XtraMessageBox.Show("<b><size=10>" + projectInfo.Name + ":</size></b>" + Environment.NewLine + errorMessage, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning, DevExpress.Utils.DefaultBoolean.True);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // On any failure the item that triggered the event is unchecked and the select-all
                // flag is cleared, so later checks are not all skipped.
                if (item != null)
                {
                    item.CheckState = CheckState.Unchecked;
                }

                SelectAll = false;

                MessageBox.Show("checkedListBoxControl1_ItemCheck: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region RibbonEvents
        private void SaveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    // Must run first. It rebuilds SchedulingDocumentInfo.Companies from the
                    // checked companies, looking up each RFC over the project's own connection.
                    GetData();

                    DocumentTypeInfo.DefaultPeriodicity = (ServerZeroCore.Global.Enumeradores.ePeriodicidad)radioGroup1.Properties.Items[radioGroup1.SelectedIndex].Value;
                    // Assigned before the next line, because GetSelectMonthlyWeekOfDay reads
                    // DocumentTypeInfo.DefaultMonthRule rather than the combo.
                    DocumentTypeInfo.DefaultMonthRule = (ServerZeroCore.Global.Enumeradores.eReglasMensuales)ReglasMensualescomboBoxEdit.SelectedIndex;
                    // A monthly schedule stores at most one weekday, taken from the combo. Any
                    // other periodicity stores the checked weekdays.
                    DocumentTypeInfo.DefaultDaysOfWeek = (DocumentTypeInfo.DefaultPeriodicity == ServerZeroCore.Global.Enumeradores.ePeriodicidad.Mensual) ? GetSelectMonthlyWeekOfDay() : GetSelectedDaysOfWeek();

                    // Days of the month are kept only for the monthly "specific days" rule. Any
                    // other choice stores an empty array, so old days are not kept.
                    if (DocumentTypeInfo.DefaultPeriodicity == ServerZeroCore.Global.Enumeradores.ePeriodicidad.Mensual && DocumentTypeInfo.DefaultMonthRule == ServerZeroCore.Global.Enumeradores.eReglasMensuales.DiasEspecificos)
                    {
                        DocumentTypeInfo.DefaultDaysOfMonth = GetSelectDaysOfMonth();
                    }
                    else
                    {
                        DocumentTypeInfo.DefaultDaysOfMonth = new int[]{};
                    }

                    DocumentTypeInfo.Status = StatusCheckEdit.Checked;
                    DocumentTypeInfo.DefaultExecutionTime = Convert.ToDateTime(TimetimeEdit.EditValue);
                    DocumentTypeInfo.DefaultInterval = Convert.ToInt32(IntervaloSpinEdit.EditValue);
                    DocumentTypeInfo.DefaultRule = ReglaComboBoxEdit.Text.Trim();
                    DocumentTypeInfo.DefaultUnitOfTime = UnidadTiempoComboBoxEdit.Text.Trim();

                    // Any count above zero counts as saved. A zero or negative count is turned
                    // into an exception and shown by the catch below.
                    if (DefaultDocumentTypeSchedules.Save(DocumentTypeInfo) > 0)
                    {
                        MessageBox.Show("Registro guardado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Setting DialogResult closes the form when it was opened with ShowDialog.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        throw new Exception("Ocurrió un error al intentar guardar el registro.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SaveBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs whether the save succeeded, failed or was skipped.
                bEnableEvents = true;
            }
        }
        #endregion

        #region CallBacks
        /// <summary>
        /// Handles the StepCustom messages fired by LoadData. Any step without a case here, such as
        /// ENABLEDCTRS, does nothing.
        /// </summary>
        void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    loadingSplash.SetCaption(e.Response.MssgGral);
                    loadingSplash.SetDescription(e.Response.MssgDet);
                    loadingSplash.Show();
                    break;

                case "HIDE_LOADING":
                    loadingSplash.Hide();
                    break;

                // Rebuilds the company list from scratch, so loading it again does not duplicate
                // entries.
                case "LOAD_PROJECTS":
                    //Obtener objeto enviado
                    List<SATProcessCore.EntityObjects.Permissions.Project> projects = (List<SATProcessCore.EntityObjects.Permissions.Project>)e.Response.Obj;

                    //Vaciar listbox
                    CompanyComboBoxEdit.Properties.Items.Clear();

                    //Cargar lista de proyectos en el listbox
                    foreach (var iProject in projects)
                    {
                        // Each item's value is the project Id. GetData and the ItemCheck handler
                        // depend on this to map checked items back to Projects.
                        CompanyComboBoxEdit.Properties.Items.Add(iProject.Id, iProject.Name);
                        //Verificar si el Proyecto ya está en el documento, si es así hay que marcar el CheckBox para que se muestre como seleccionado
                        if (SchedulingDocumentInfo.Companies.Find(x => x.CompanyId == iProject.Id) != null)
                        {
                            // Checks the item just added, which is always the last one, when the
                            // saved document already includes that company. Setting CheckState
                            // here does not run through VerifyProject.
                            CompanyComboBoxEdit.Properties.Items[CompanyComboBoxEdit.Properties.Items.Count-1].CheckState = CheckState.Checked;
                        }
                    }
                    break;

                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case "FINISH":
                    break;
            }
        }
        #endregion

        #region CustomEvents
        /// <summary>
        /// Each time the selection changes, all schedule rows are hidden and then only the ones the
        /// selected periodicity needs are shown. BeginUpdate and EndUpdate combine these changes
        /// into one layout pass.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeneralLayoutControl.BeginUpdate();

            DatelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            WeekdayslayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            MonthRulelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            DaysOfMonthlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The time row shows for every known periodicity. Weekly adds the weekday list, and
            // monthly adds the rule row plus either the days-of-month popup or the weekday combo.
            if (radioGroup1.Properties.Items[radioGroup1.SelectedIndex].Value != null)
            {
                switch ((ServerZeroCore.Global.Enumeradores.ePeriodicidad)radioGroup1.Properties.Items[radioGroup1.SelectedIndex].Value)
                {
                    case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Diaria:
                        TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        break;
                    case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Semanal:
                        TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        WeekdayslayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        break;
                    case ServerZeroCore.Global.Enumeradores.ePeriodicidad.Mensual:
                        TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        MonthRulelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                        if (ReglasMensualescomboBoxEdit.SelectedIndex == (int)ServerZeroCore.Global.Enumeradores.eReglasMensuales.DiasEspecificos)
                        {
                            DaysOfMonthlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                        else
                        {
                            WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                        break;
                }
            }

            GeneralLayoutControl.EndUpdate();
        }

        /// <summary>
        /// Switches between the days-of-month popup for the specific-days rule and the weekday
        /// combo for the first/second/…/last rules.
        /// </summary>
        private void ReglasMensualescomboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReglasMensualescomboBoxEdit.SelectedIndex == (int)ServerZeroCore.Global.Enumeradores.eReglasMensuales.DiasEspecificos)
            {
                WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                DaysOfMonthlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                DaysOfMonthlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void DaysOfMonthlistBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the popup edit's text in step with the list selection as the user clicks.
                // For example, selecting 15 then 1 gives "1,15".
                DaysOfMonthPopupContainerEdit.EditValue = GetSelectDaysOfMonthAsString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DaysOfMonthlistBoxControl_SelectedIndexChanged: {0}", ex.Message), "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the edit's comma-separated text back into the list selection, so text typed
        /// directly into the editor is also applied when the popup closes.
        /// </summary>
        private void DaysOfMonthPopupContainerEdit_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            try
            {
                object edittext = DaysOfMonthPopupContainerEdit.EditValue;

                if (edittext != null)
                {
                    string[] valores = edittext.ToString().Split(',');
                    List<int> list = new List<int>();

                    foreach (string item in valores)
                    {
                        try
                        {
                            // Parts that are not numbers are skipped one at a time. For example,
                            // "3,x,12" keeps 3 and 12.
                            list.Add(Convert.ToInt32(item));
                        }
                        catch
                        {
                        }
                    }

                    SetSelectDaysOfMonth(list.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DaysOfMonthPopupContainerEdit_Closed: {0}", ex.Message), "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void AceptarPopupsimpleButton_Click(object sender, EventArgs e)
        {
            // Closes the popup and keeps the selection. Cancel below discards it through
            // CancelPopup.
            DaysOfMonthPopupContainerEdit.ClosePopup();
        }

        private void CancelarPopupsimpleButton_Click(object sender, EventArgs e)
        {
            DaysOfMonthPopupContainerEdit.CancelPopup();
        }
        #endregion

        #region CustomMethods
        /// <summary>
        /// Runs on the worker thread started in Shown. It touches no controls and reports
        /// everything through CallBack.FireEvent. Errors are sent as an ERROR step, and the finally
        /// block always hides the splash.
        /// </summary>
        void LoadData()
        {
            try
            {
                CLS_Configuration_BAL conBAL = new CLS_Configuration_BAL();
                CLS_Configuration_Info config = conBAL.LoadFromFile();

                if (config == null)
                {
                    // If no configuration file can be read, a default configuration is used, so
                    // SourceData and the user initials keep their default values.
                    config = new CLS_Configuration_Info();
                }

                #region GetProjects
                
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Cargando Proyectos...",
                });

                // The permissions source is chosen by casting the configured SourceData to the
                // factory's enum.
                SATProcessCore.DataLayer.Permissions.IPermissions _PermProject = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance((CLS_ProjectPermissionFactory_BAL.eSourceData)config.SourceData);
                string userName = "";
                

                if (!string.IsNullOrWhiteSpace(config.ConsoftUserInitials))
                {
                    // Projects are fetched only for configured user initials, and only when the
                    // caller did not already supply them. With no initials, no LOAD_PROJECTS step
                    // is sent and the company list stays empty.
                    if(Projects == null || Projects.Any() == false)
                    {
                        ProjectPermission = _PermProject.GetByUserInitials(config.ConsoftUserInitials, userName);
                        Projects = ProjectPermission.Projects;
                    }

                    CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                    {
                        StepCustom = "LOAD_PROJECTS",
                        Obj = Projects
                    });
                }
                #endregion
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ERROR",
                    MssgError = ex.Message

                });
            }
            finally
            {
                // Sent even after an error, so the splash from SHOW_LOADING never stays on screen.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDE_LOADING",
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true
                });
            }
        }

        /// <summary>
        /// Turns the checked company ids into scheduling company records with Active status.
        /// Checked ids not found in Projects are left out.
        /// </summary>
        void GetData()
        {
            var list = CompanyComboBoxEdit.Properties.Items.GetCheckedValues();
            List<CLS_SchedulingCompanies_Info> data = new List<CLS_SchedulingCompanies_Info>();

            // GetCheckedValues returns the Id values stored by LOAD_PROJECTS. Each value is
            // unboxed to int here.
            foreach (int iCompanyId in list)
            {
                var iProject = Projects.Find(x => x.Id == iCompanyId);
                if(iProject != null)
                {
                    CLS_SchedulingCompanies_Info company = new CLS_SchedulingCompanies_Info();
                    company.CompanyId = iProject.Id;
                    company.Company = iProject.Name;
                    company.Status = eStatus.Active;

                    // Each company's RFC is read from that project's own database. If the lookup
                    // returns nothing or a blank RFC, the Rfc field is left unset.
                    CLS_CompaniaBAL CompaniaBAL = new CLS_CompaniaBAL() { ConnectionString = iProject.EbookConnectionString };
                    var rfcInfo = CompaniaBAL.GetCompaniaInfo();

                    if(rfcInfo != null && !string.IsNullOrWhiteSpace(rfcInfo.Rfc))
                    {
                        company.Rfc = rfcInfo.Rfc;
                    }

                    data.Add(company);
                }
            }

            // Replaces the whole list, so companies unchecked in the editor are removed from the
            // document.
            SchedulingDocumentInfo.Companies = data;
        }

        /// <summary>
        /// Returns an empty string when the project may download this document type. Otherwise it
        /// returns the reasons as text. A project passes as soon as any one required module is
        /// installed with a valid license.
        /// </summary>
        string VerifyProject(SATProcessCore.EntityObjects.Permissions.Project ProjectInfo)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                string modules = string.Empty;

                // The required modules depend only on the document key, not on the project.
                var productsRequired = RequiredModules.GetEntityObjectByDocumentKey(DocumentTypeInfo.DocumentKey);

                //Verificar Productos
                if (productsRequired != null && productsRequired.Count > 0)
                {
                    //Obtenemos la lista de productos instalados
                    var siteSatellites = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_SatelliteBAL().GetSatellites(ProjectInfo.EbookConnectionString);

                    if (siteSatellites == null || siteSatellites.Count <= 0)
                    {
                        // A project with no installed satellites raises an exception with an empty
                        // message. The catch at the end passes it on to the caller's error
                        // handling.
                        throw new Exception("");
                    }
                    else
                    {
                        foreach (var iModule in productsRequired)
                        {
                            if (siteSatellites == null || siteSatellites.Count <= 0)
                            {
                                modules += string.IsNullOrWhiteSpace(modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                            }
                            else
                            {
                                // Required modules are matched to installed satellites by
                                // comparing ProgramCode to ModuleName, ignoring case.
                                var siteSatellite = siteSatellites.Find(x => x.ProgramCode.Equals(iModule.ModuleName, StringComparison.OrdinalIgnoreCase));

                                if (siteSatellite != null)
                                {
                                    if (!VerifyProductLicense(siteSatellite))
                                    {
                                        sb.AppendLine("La licencia del módulo " + siteSatellite.ProgramCode + " ha expirado." + Environment.NewLine);
                                        modules += string.IsNullOrWhiteSpace(modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                                    }
                                    else
                                    {
                                        // The first module with a valid license ends the check
                                        // with no message, even if earlier modules were missing or
                                        // expired.
                                        return string.Empty;
                                    }
                                }
                                else
                                {
                                    // Missing modules and expired ones both go into the list. For
                                    // example, A missing and B expired gives "A, B", and the text
                                    // also carries an expiry line for B.
                                    modules += string.IsNullOrWhiteSpace(modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                                }
                            }
                        }
                    }
                }
                else
                {
                    sb.AppendLine("No se encontraron los recursos necesarios para la descarga.");
                }

                // This last line is added only when some module failed. A project with no required
                // modules at all gets only the no-resources line.
                if (!string.IsNullOrWhiteSpace(modules))
                {
                    sb.AppendLine("Para poder realizar esta descarga se requiere alguno de los siguientes módulos vigentes: " + modules);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A satellite with no ProgramCode is never valid. With no serial key it is a trial checked
        /// against ExpirationDate, and with a serial key it is checked through the license service.
        /// </summary>
        public bool VerifyProductLicense(LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_SatelliteInfo satellite_info)
        {
            //Por Default la licencia siempre es falsa
            if (string.IsNullOrWhiteSpace(satellite_info.ProgramCode))
            {
                return false;
            }

            //Si el serial key es NULL o vacío, quiere decir que el programa se instala con un periodo de prueba
            if (string.IsNullOrWhiteSpace(satellite_info.SerialKey))
            {
                // A trial stays valid until the day before ExpirationDate. For example, with
                // expiration on the 10th, the 9th returns true and the 10th returns false.
                if (DateTime.Now.Date >= satellite_info.ExpirationDate)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            //Si el serial key no esta vacío, se asume que el software se activo con un Serial Key, en ese caso debemos
            //validar la licencia.
            //Acceder al servicio para validar la expiración de la licencia.
            LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_LicenseServiceProxy licenseValidator = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_LicenseServiceProxy();
            //Solo continuar si podemos acceder al servicio de Licencias.
            licenseValidator.LicenseServiceActive();

            // The result depends only on the service message. Any message containing "DESACTIVA",
            // after upper-casing, gives false, and anything else, including an empty message,
            // gives true.
            string expiration_message = licenseValidator.VerifyLicenseExpiration(satellite_info.ProgramCode, satellite_info.SerialKey);
            bool isValid = satellite_info.LicenseEnabled;

            if (!string.IsNullOrWhiteSpace(expiration_message) && expiration_message.ToUpper().Contains("DESACTIVA"))
            {
                isValid = false;
            }
            else
            {
                isValid = true;
            }

            return isValid;

        }

        /// <summary>
        /// Checks the saved weekdays in the weekday list. It relies on items 0 to 6 running from
        /// Sunday to Saturday, in the same order as DayOfWeek. Any failure is ignored and leaves
        /// whatever was already checked.
        /// </summary>
        private void SetSelectedDaysOfWeek()
        {
            try
            {
                if (DocumentTypeInfo.DefaultDaysOfWeek == null || DocumentTypeInfo.DefaultDaysOfWeek.Length == 0)
                    return;

                foreach (DayOfWeek day in DocumentTypeInfo.DefaultDaysOfWeek)
                {
                    // The enum value is used directly as the item index. For example,
                    // DayOfWeek.Wednesday (3) checks "Miércoles".
                    WeekDayscheckedComboBoxEdit.Properties.Items[(int)day].CheckState = CheckState.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// The checked item values are the ints 0 to 6 from the designer, unboxed here as
        /// DayOfWeek.
        /// </summary>
        private DayOfWeek[] GetSelectedDaysOfWeek()
        {
            var list = WeekDayscheckedComboBoxEdit.Properties.Items.GetCheckedValues();
            List<DayOfWeek> data = new List<DayOfWeek>();

            foreach (DayOfWeek iDay in list)
            {
                data.Add(iDay);
            }

            return data.ToArray();
        }

        string GetSelectDaysOfMonthAsString()
        {
            return string.Join<int>(",", GetSelectDaysOfMonth().ToArray());
        }

        /// <summary>
        /// The list also holds "0" filler entries, so these are removed. The days come back sorted
        /// no matter what order they were clicked in.
        /// </summary>
        int[] GetSelectDaysOfMonth()
        {
            List<int> DaysOfMonth = DaysOfMonthlistBoxControl.SelectedItems.Cast<object>().Select(x => Convert.ToInt32(x)).ToList();
            DaysOfMonth.RemoveAll(x => x == 0);

            return DaysOfMonth.OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Returns one weekday for the ordinal monthly rules, or an empty array for specific days
        /// or for the "Día" placeholder at index 0.
        /// </summary>
        private DayOfWeek[] GetSelectMonthlyWeekOfDay()
        {
            List<DayOfWeek> data = new List<DayOfWeek>();

            try
            {
                if (DocumentTypeInfo.DefaultMonthRule != ServerZeroCore.Global.Enumeradores.eReglasMensuales.DiasEspecificos && WeekOfDaycomboBoxEdit.SelectedIndex > 0)
                {
                    // Undoes the one-place shift from Load. For example, index 3 gives DayOfWeek
                    // 2, which is Tuesday.
                    data.Add((DayOfWeek)WeekOfDaycomboBoxEdit.SelectedIndex - 1);
                }
            }
            catch { }

            return data.ToArray();
        }

        /// <summary>
        /// Replaces the current selection with the given days. A null or empty array leaves nothing
        /// selected.
        /// </summary>
        void SetSelectDaysOfMonth(int[] DaysOfMonth)
        {
            try
            {
                DaysOfMonthlistBoxControl.UnSelectAll();
                if (DaysOfMonth == null || DaysOfMonth.Length == 0)
                    return;

                foreach (int day in DaysOfMonth)
                {
                    // Days are matched by their text. A day with no entry, such as 32, is skipped.
                    int index = DaysOfMonthlistBoxControl.Items.IndexOf(day.ToString());

                    if (index >= 0)
                    {
                        DaysOfMonthlistBoxControl.SetSelected(index, true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same mapping as the overload without a parameter, but it takes the monthly rule as an
        /// argument instead of reading DocumentTypeInfo.
        /// </summary>
        private DayOfWeek[] GetSelectMonthlyWeekOfDay(ServerZeroCore.Global.Enumeradores.eReglasMensuales MonthRule)
        {
            List<DayOfWeek> data = new List<DayOfWeek>();

            try
            {
                if (MonthRule != ServerZeroCore.Global.Enumeradores.eReglasMensuales.DiasEspecificos && WeekOfDaycomboBoxEdit.SelectedIndex > 0)
                {
                    data.Add((DayOfWeek)WeekOfDaycomboBoxEdit.SelectedIndex - 1);
                }
            }
            catch { }

            return data.ToArray();
        }

        /// <summary>
        /// First hides every row that depends on the document type. It then shows the
        /// download-parameter row for CFDI and invoice keys, and adds the voucher state and type
        /// rows for retention keys. Finally it reloads the unit-of-time choices.
        /// </summary>
        public void ShowControls(string DocumentKey)
        {
            try
            {
                ParametrosDescargaLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                IntervaloLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                ReglaLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                UnidadTiempoLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                EstadoComprobanteLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                TipoComprobanteLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // With a blank key all of those rows stay hidden, and the unit-of-time choices are
                // not reloaded.
                if (string.IsNullOrWhiteSpace(DocumentKey))
                    return;

                // The key is parsed without regard to case. A key that is not an eDocumentType
                // name throws, and the catch below rethrows it with the method name as a prefix.
                switch ((eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentKey, true))
                {
                    case eDocumentType.CFDI:
                    case eDocumentType.FACTURAELECTRONICA:
                    case eDocumentType.FACTURAELECTRONICARECIBIDA:
                    case eDocumentType.FACTURANOMINAELECTRONICARECIBIDA:
                        ParametrosDescargaLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        IntervaloLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        ReglaLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        UnidadTiempoLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        break;
                    case eDocumentType.RETENCIONES:
                    case eDocumentType.COMPROBANTESRETENCIONELECTRONICA:
                    case eDocumentType.COMPROBANTESRETENCIONELECTRONICARECIBIDA:
                        ParametrosDescargaLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        IntervaloLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        ReglaLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        UnidadTiempoLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                        // Only the retention document types use the voucher state and voucher type
                        // rows.
                        EstadoComprobanteLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        TipoComprobanteLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        break;
                }

                if (DocumentTypeInfo != null)
                {
                    // The unit-of-time choices come from DefaultData, split on '|'. For example,
                    // "Días|Meses" gives two options.
                    UnidadTiempoComboBoxEdit.Properties.Items.Clear();

                    if (!string.IsNullOrWhiteSpace(DocumentTypeInfo.DefaultData))
                    {
                        var Data = DocumentTypeInfo.DefaultData.Split('|');

                        if (Data != null && Data.Length > 0)
                        {
                            UnidadTiempoComboBoxEdit.Properties.Items.AddRange(Data);
                        }
                    }

                    // Falls back to the first rule, "Último(s)", when no rule text matched an
                    // item.
                    if (ReglaComboBoxEdit.SelectedIndex < 0)
                        ReglaComboBoxEdit.SelectedIndex = 0;
                    TimetimeEdit.EditValue = DocumentTypeInfo.DefaultExecutionTime;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ShowControls: " + ex.Message);
            }
        }
        #endregion
    }
}

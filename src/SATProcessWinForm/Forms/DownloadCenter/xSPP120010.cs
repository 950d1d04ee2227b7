/*
 * Runs a ribbon form where the user picks a document type, a download type ("Única" for one-off or
 * "Recurrente" for recurring) and one or more companies, then either starts a download request at
 * once or saves it as a schedule. Load first resolves the central connection string through
 * InitializeValidations and then builds every business object with it. Shown starts LoadData on a
 * worker thread through CLS_BackgroundCallBack. The worker methods report progress and results by
 * raising named steps with FireEvent, such as SHOW_LOADING, LOAD_PROJECTS or CLEARCONTROLS, and
 * CallBack_GralCallBack turns each step into control updates. The selection handlers set
 * DocumentTypeInfo, GetData fills SchedulingDocumentInfo before either save method runs, and
 * SaveDocument resets SchedulingDocumentInfo to null when it finishes.
 */
using DevExpress.Utils;
using DevExpress.Utils.ToolTip;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.Configuration.Service;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Calculations;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.DownloadCenter.Calculations;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Miscellaneous;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.Global;
using SATProcessWinForm.Controls;
using ServerZeroCore.EntityObjects;
using ServerZeroCore.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Compania = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks.CLS_CompaniaInfo;
using ePeriodicidad = ServerZeroCore.Global.Enumeradores.ePeriodicidad;
using eReglasMensuales = ServerZeroCore.Global.Enumeradores.eReglasMensuales;
using GLOBAL = NASA.PROCNASA.GLOBAL;
using Funciones = SATProcessCore.Global.Funciones;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    public partial class xSPP120010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        /// <summary>
        /// Schedule settings for a recurring request. GetDataScheduledTask creates it when null and
        /// fills it from the periodicity controls. SetSelectDaysOfMonth also creates it when null.
        /// </summary>
        public CLS_ScheduledTask_Info ScheduledTaskInfo { get; set; }

        #endregion

        #region Variables

        /// <summary>
        /// Runs the long operations on a separate thread and carries their step events to
        /// CallBack_GralCallBack. It is created in Load, so Shown and the save button depend on
        /// Load having run first.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash loadingSplash;
        /// <summary>
        /// Bulk-inserts the UUID list of a one-off request against the id of its saved template
        /// fields.
        /// </summary>
        CLS_UUIDToDownload_BAL UUIDToDownloadBAL;
        /// <summary>
        /// Saves scheduling documents, splits date ranges by month, validates projects per month
        /// and sends requests. Load builds it from the scheduling-document and scheduling-companies
        /// business objects.
        /// </summary>
        CLS_StandardSchedulingDocument StandardSchedulingDocument;
        /// <summary>
        /// Request being built. GetData creates it when null and refills it, and SaveDocument sets
        /// it back to null in its finally block so the next one-off request starts from a new
        /// object.
        /// </summary>
        CLS_SchedulingDocument_Info SchedulingDocumentInfo = null;
        /// <summary>
        /// Document type whose Name matches the text in DocumentComboBoxEdit. SelectedDocumentType
        /// and the select-all branch of the item-check handler set it. Validation, GetData,
        /// ShowControls and VerifyProject read its DocumentKey.
        /// </summary>
        CLS_DocumentType_Info DocumentTypeInfo = null;
        /// <summary>
        /// Per-company rows that GetData builds from the checked companies and attaches to
        /// SchedulingDocumentInfo.Companies.
        /// </summary>
        List<CLS_SchedulingCompanies_Info> ListSchedulingCompanies = null;
        /// <summary>
        /// All document types returned by LoadData. Each Name is compared with
        /// DocumentComboBoxEdit.Text to find DocumentTypeInfo.
        /// </summary>
        List<CLS_DocumentType_Info> ListDocuments = null;

        /// <summary>
        /// Inner checked list of the company drop-down. It is fetched on the first popup only, so
        /// its ItemCheck handler is attached a single time.
        /// </summary>
        private CheckedListBoxControl ListBoxControl;
        /// <summary>
        /// While true, the item-check handler returns at once, so item-state changes made during
        /// the select-all pass are not verified a second time.
        /// </summary>
        private bool SelectAll;

        /// <summary>
        /// Source of the document-type list loaded in LoadData.
        /// </summary>
        IDocumentType DocumentType;

        /// <summary>
        /// Supplies default schedule values per document key, which ShowControls copies into the
        /// recurring-task controls.
        /// </summary>
        IDefaultDocumentTypeSchedules DefaultDocumentTypeSchedules;

        /// <summary>
        /// Saves the one-off template fields once the scheduling document has an Id. The id it
        /// returns keys the UUID bulk insert.
        /// </summary>
        IDownloadCenterTemplateFields TemplateFieldsBall;

        /// <summary>
        /// Lists the modules a document key requires. VerifyProject matches them against each
        /// company's satellites.
        /// </summary>
        IRequiredModules RequiredModules;
        /// <summary>
        /// Set from Funciones.IsCentral in InitializeValidations. It selects the permission source
        /// and the connection string, and it is passed on to SendRequest.
        /// </summary>
        bool IsCentral;

        /// <summary>
        /// Project and user permission lookups. InitializeValidations picks the concrete source
        /// according to IsCentral.
        /// </summary>
        IPermissions permission;

        /// <summary>
        /// Connection string used to build every business object in Load. InitializeValidations
        /// assigns it, so that call must come before those constructors.
        /// </summary>
        private string CentralConnectionString;

        /// <summary>
        /// Holds "1" when the template-fields control last reported criterion 1, and null for any
        /// other value. SelectedDocumentType reads it to decide whether to show the auto-fill
        /// option for CD_CFDI.
        /// </summary>
        private string CriterioDescarga;

        #endregion

        #region Constructor

        public xSPP120010()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Resolves the connection and permissions first, then creates every business object with
        /// the resulting connection string. The order of InitializeValidations and the constructors
        /// below therefore matters.
        /// </summary>
        private void xSPP120010_Load(object sender, EventArgs e)
        {
            try
            {
                this.FormNameBarStaticItem.Caption = this.Name;
                this.InitializeValidations();
                CallBack = new CLS_BackgroundCallBack();
                // Every FireEvent raised by the worker methods reaches CallBack_GralCallBack
                // through this subscription.
                CallBack.GralCallBack += CallBack_GralCallBack;
                // Keeps CriterioDescarga and the auto-fill option in step with the criterion radio
                // group of the template-fields control.
                ctrl_DownloadCenterTemplateFields1.CriterioDescargaChanged += MiControl_CriterioDescargaChanged;
                TemplateFieldsBall = new CLS_DownloadCenterTemplateFields_BAL(CentralConnectionString);
                UUIDToDownloadBAL = new CLS_UUIDToDownload_BAL(CentralConnectionString);
                DocumentType = new CLS_DocumentType_BAL(CentralConnectionString);
                DefaultDocumentTypeSchedules = new CLS_DefaultDocumentTypeSchedules_BAL(CentralConnectionString);
                StandardSchedulingDocument = new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(CentralConnectionString), new CLS_SchedulingCompanies_BAL(CentralConnectionString), CentralConnectionString);
                RequiredModules = new CLS_RequiredModules_BAL(CentralConnectionString);
                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Classic, DevExpress.Utils.HorzAlignment.Center);

                // The radio items carry the periodicity enum as their values. The periodicity
                // handler, FormIsValidParametersTask and GetDataScheduledTask cast Value back to
                // ePeriodicidad, so index 0 means daily, 1 means weekdays and 2 means day of
                // month.
                radioGroup1.Properties.Items[0].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.Diario;
                radioGroup1.Properties.Items[1].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.DiasSemana;
                radioGroup1.Properties.Items[2].Value = ServerZeroCore.Global.Enumeradores.ePeriodicidad.DiaMes;

                DaysOfMonthPopupContainerEdit.Properties.PopupFormMinSize = new System.Drawing.Size(169, 130);
            }
            catch (Exception ex)
            {
                // Setup errors are shown with the handler name as a prefix, and the form stays
                // open.
                MessageBox.Show("xSPP120010_Load: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Once the form is shown, data loading runs on a worker thread. Its progress returns as
        /// SHOW_LOADING, LOAD_DOCUMENTSTYPE and LOAD_PROJECTS steps.
        /// </summary>
        private void xSPP120010_Shown(object sender, EventArgs e)
        {
            try
            {
                CallBack.RunMethod(new Thread(() => { LoadData(); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP120010_Shown: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The checked companies were verified against the previous type's required modules, so
        /// they are cleared. The download type then defaults to its first item when none is chosen,
        /// and DocumentTypeInfo is refreshed.
        /// </summary>
        private void DocumentTypeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CompanyComboBoxEdit.SetEditValue(String.Empty);
            this.CompanyComboBoxEdit.DeselectAll();

            // Setting SelectedIndex raises DownloadTypeComboBoxEdit_SelectedIndexChanged, which
            // shows the panels for that download type.
            if (this.DownloadTypeComboBoxEdit.SelectedIndex < 0)
                this.DownloadTypeComboBoxEdit.SelectedIndex = 0;

            SelectedDocumentType();

            // The schedule parameters of a recurring request depend on the document key, so they
            // are rebuilt for the new type.
            if (this.DownloadTypeComboBoxEdit.Text.Equals("Recurrente"))
            {
                ShowControls(DocumentTypeInfo.DocumentKey);
            }
        }

        /// <summary>
        /// Switches the form between a one-off download and a recurring schedule. A document type
        /// must be chosen first; if it is not, the download type goes back to no selection.
        /// </summary>
        private void DownloadTypeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.DocumentComboBoxEdit.Text) && this.DownloadTypeComboBoxEdit.SelectedIndex >= 0)
            {
                // Setting -1 re-enters this handler. There the index check is false, so the
                // message appears only once and every optional panel stays hidden.
                this.DownloadTypeComboBoxEdit.SelectedIndex = -1;
                MessageBox.Show("Seleccione el tipo de documento", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //Controles dinámicos
            ctrl_DownloadCenterTemplateFieldsLayoutCI.Visibility = LayoutVisibility.Never;
            // All optional panels are hidden first, and only the ones for the chosen download type
            // are shown again below.
            AutomaticParametersLayoutControlGroup.Visibility = LayoutVisibility.Never;
            autoFilledLayoutControlItem.Visibility = LayoutVisibility.Never;

            if (this.DownloadTypeComboBoxEdit.SelectedIndex >= 0)
            {
                switch (this.DownloadTypeComboBoxEdit.Text.Trim())
                {
                    // One-off: the ribbon button becomes a download action, and the
                    // template-fields control supplies the dates, the criterion and the UUIDs.
                    case "Única":
                        this.DSaveBarButtonItem.Caption = "Descargar";
                        this.DSaveBarButtonItem.ImageOptions.ImageUri.Uri = "pdf%20viewer/next";

                        ctrl_DownloadCenterTemplateFieldsLayoutCI.Visibility = LayoutVisibility.Always;

                        SelectedDocumentType();
                        break;
                    // Recurring: the button saves a schedule, and the schedule group and the
                    // document-specific parameters become visible.
                    case "Recurrente":
                        this.DSaveBarButtonItem.Caption = "Guardar";
                        this.DSaveBarButtonItem.ImageOptions.ImageUri.Uri = "Apply";

                        ShowControls(DocumentTypeInfo.DocumentKey);
                        AutomaticParametersLayoutControlGroup.Visibility = LayoutVisibility.Always;

                        // When no periodicity is chosen, selecting the first item (daily) lets
                        // radioGroup1_SelectedIndexChanged show its fields.
                        if (this.radioGroup1.SelectedIndex < 0)
                            this.radioGroup1.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Validates the common fields, builds SchedulingDocumentInfo with GetData and hands the
        /// save to a worker thread. Recurring requests also need valid schedule parameters, and
        /// one-off requests need the template fields to pass their own check.
        /// </summary>
        private void DSaveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Moving focus away from the editors lets a value still being typed be posted
                // before validation reads the controls.
                this.RibbonControl.Focus();

                if (this.FormIsValid())
                {
                    if (this.DownloadTypeComboBoxEdit.Text.Equals("Recurrente"))
                    {
                        // GetData runs before the schedule checks. If they fail, the filled
                        // SchedulingDocumentInfo is kept and refilled on the next attempt.
                        GetData();

                        if (this.FormIsValidParametersTask())
                        {
                            CallBack.RunMethod(new Thread(() => { SaveRecurrentDocument(); }));
                        }
                    }
                    else if (ctrl_DownloadCenterTemplateFields1.FormIsValid(DocumentTypeInfo.DocumentKey))
                    {
                        GetData();
                        CallBack.RunMethod(new Thread(() => { SaveDocument(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                // FormIsValid reports problems by throwing, so its messages arrive here with a
                // "Save: FormIsValid:" prefix.
                MessageBox.Show("Save: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void DownloadsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens xSPP130010 modally, so this form waits until it is closed.
                xSPP130010 xSPP130010 = new xSPP130010();
                xSPP130010.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CompanyComboBoxEdit_Popup(object sender, EventArgs e)
        {
            // Finds the inner checked list of the company drop-down by its position among the
            // popup's child controls. Its ItemCheck is subscribed only once, so each checked
            // company is verified.
            PopupContainerForm popupWindow = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as PopupContainerForm;

            if (ListBoxControl == null)
            {
                ListBoxControl = popupWindow.Controls[3].Controls[0] as CheckedListBoxControl;
                ListBoxControl.ItemCheck += checkedListBoxControl1_ItemCheck;
            }
        }

        /// <summary>
        /// Verifies companies as they are checked. A single item is checked with VerifyProject.
        /// Item 0, the select-all entry, verifies every listed company, unchecks the ones that fail
        /// and gathers their errors into one message.
        /// </summary>
        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            CheckedListBoxItem obj = null;

            try
            {
                // Only changes to Checked are verified, since unchecking needs no check. SelectAll
                // suppresses the nested calls made while the select-all pass changes item states.
                if (SelectAll || e.State == CheckState.Unchecked || e.State == CheckState.Indeterminate)
                    return;

                CheckedListBoxControl checkedListBoxControl = (CheckedListBoxControl)sender;
                obj = (CheckedListBoxItem)checkedListBoxControl.GetItem(e.Index);

                // Without a document type there are no required modules to verify, so the check is
                // undone.
                if (DocumentTypeInfo is null)
                {
                    obj.CheckState = CheckState.Unchecked;
                    return;
                }

                int Id = 0;
                Project ProjectInfo = null;
                string Message = string.Empty;

                switch (e.Index)
                {
                    // Index 0 is treated as the select-all entry of the drop-down.
                    case 0:
                        if (!SelectAll)
                        {
                            // DocumentTypeInfo is refreshed from the combo text before deciding
                            // whether select-all is allowed.
                            DocumentTypeInfo = ListDocuments.Find(x => x.Name.Equals(DocumentComboBoxEdit.Text));

                            if (DocumentTypeInfo != null)
                            {

                                // Parsing is case-insensitive and throws for a key outside
                                // eDocumentType. The catch below then unchecks the item and shows
                                // the error.
                                eDocumentType oDocumentType = (eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentTypeInfo.DocumentKey, true);
                                // With download by UUIDs, select-all is refused: every item is
                                // unchecked and the case ends without any verification.
                                if (ctrl_DownloadCenterTemplateFields1.getCriterioDescargaRadioGroup() == (int)eDownloadBy.UUIDs)
                                {
                                    foreach (CheckedListBoxItem ListItem in checkedListBoxControl.Items)
                                    {
                                        ListItem.CheckState = CheckState.Unchecked;
                                    }
                                    break;
                                }                                    
                            }
                        }

                        // Set before the items are touched, so any ItemCheck raised by those
                        // changes returns at once.
                        SelectAll = true;

                        foreach (CheckedListBoxItem ListItem in checkedListBoxControl.Items)
                        {
                            string Value = Convert.ToString(ListItem.Value);

                            // The select-all entry is recognised by its displayed value in either
                            // language and skipped. Every other value is a project Id.
                            if (!Value.Equals("(Seleccionar Todos)", StringComparison.CurrentCultureIgnoreCase) && !Value.Equals("(Select All)", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // When Value is not a number, TryParse writes 0 to Id, and the
                                // lookup is done with 0.
                                int.TryParse(Value, out Id);
                                ProjectInfo = permission.GetProjectById(Id);
                                string Error = VerifyProject(ProjectInfo);

                                if (!string.IsNullOrWhiteSpace(Error))
                                {
                                    // Errors are collected as HTML-formatted text. XtraMessageBox
                                    // with DefaultBoolean.True renders the bold and size tags, one
                                    // block per company.
                                    Message += "<b><size=10>" + ProjectInfo.Name + ":</size></b>" + Environment.NewLine + Error + Environment.NewLine;
                                    ListItem.CheckState = CheckState.Unchecked; 
                                    continue;
                                }

                            }
                        }

                        if (!string.IsNullOrWhiteSpace(Message))
                            XtraMessageBox.Show(Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning, DefaultBoolean.True);

                        // Cleared so that later single-item checks are verified again.
                        SelectAll = false;
                        break;
                    // A single company is verified on its own. If VerifyProject returns any text,
                    // the company is unchecked and a message naming it is shown.
                    default:
                        SelectAll = false;

                        int.TryParse(Convert.ToString(obj.Value), out Id);
                        ProjectInfo = permission.GetProjectById(Id);
                        Message = VerifyProject(ProjectInfo);

                        if (!string.IsNullOrWhiteSpace(Message))
                        {
                            obj.CheckState = CheckState.Unchecked;
                            XtraMessageBox.Show("<b><size=10>" + ProjectInfo.Name + ":</size></b>" + Environment.NewLine + Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning, DefaultBoolean.True);
                        }
                        break;
                }



            }
            catch (Exception ex)
            {
                // A failure during verification undoes the check, so the item does not stay
                // checked without having passed.
                if (obj != null)
                    obj.CheckState = CheckState.Unchecked;

                MessageBox.Show("checkedListBoxControl1_ItemCheck: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Peridiocidad Events

        /// <summary>
        /// Shows only the schedule fields that belong to the chosen periodicity. BeginUpdate and
        /// EndUpdate make the layout recalculate once rather than after every visibility change.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GeneralLayoutControl.BeginUpdate();

            this.DatelayoutControlItem.Visibility = LayoutVisibility.Never;
            this.TimelayoutControlItem.Visibility = LayoutVisibility.Never;
            this.WeekdayslayoutControlItem.Visibility = LayoutVisibility.Never;
            this.MonthRulelayoutControlItem.Visibility = LayoutVisibility.Never;
            this.WeekOfDaylayoutControlItem.Visibility = LayoutVisibility.Never;
            this.DaysOfMonthlayoutControlItem.Visibility = LayoutVisibility.Never;
            this.layoutControlItem5.Visibility = LayoutVisibility.Never;

            // The item value is the ePeriodicidad assigned in Load. A null value leaves every
            // schedule field hidden.
            if (this.radioGroup1.Properties.Items[this.radioGroup1.SelectedIndex].Value != null)
            {
                ePeriodicidad Periodicidad = (ePeriodicidad)this.radioGroup1.Properties.Items[this.radioGroup1.SelectedIndex].Value;

                switch (Periodicidad)
                {
                    // Daily needs only the execution time.
                    case ePeriodicidad.Diario:
                        this.TimelayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.layoutControlItem5.Visibility = LayoutVisibility.Always;
                        break;
                    // Weekdays add the weekday picker to the execution time.
                    case ePeriodicidad.DiasSemana:
                        this.TimelayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.WeekdayslayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.layoutControlItem5.Visibility = LayoutVisibility.Always;
                        break;
                    // Day of month adds the monthly rule, which then chooses between the
                    // specific-days picker and the week-day selector.
                    case ePeriodicidad.DiaMes:
                        this.TimelayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.layoutControlItem5.Visibility = LayoutVisibility.Always;
                        this.MonthRulelayoutControlItem.Visibility = LayoutVisibility.Always;

                        // The rule combo's index is compared directly with eReglasMensuales, so
                        // the combo's item order must match that enum.
                        if (this.ReglasMensualescomboBoxEdit.SelectedIndex == (int)eReglasMensuales.DiasEspecificos)
                        {
                            this.DaysOfMonthlayoutControlItem.Visibility = LayoutVisibility.Always;
                        }
                        else
                        {
                            this.WeekOfDaylayoutControlItem.Visibility = LayoutVisibility.Always;
                        }
                        break;
                }
            }

            this.GeneralLayoutControl.EndUpdate();
        }

        /// <summary>
        /// Keeps the specific-days and week-day editors mutually exclusive when the rule changes,
        /// using the same index-to-enum mapping as the periodicity handler.
        /// </summary>
        private void ReglasMensualescomboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReglasMensualescomboBoxEdit.SelectedIndex == (int)eReglasMensuales.DiasEspecificos)
            {
                WeekOfDaylayoutControlItem.Visibility = LayoutVisibility.Never;
                DaysOfMonthlayoutControlItem.Visibility = LayoutVisibility.Always;
            }
            else
            {
                WeekOfDaylayoutControlItem.Visibility = LayoutVisibility.Always;
                DaysOfMonthlayoutControlItem.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Copies the list selection into the popup editor as sorted comma-separated days. For
        /// example, selecting 15 and then 3 shows "3,15".
        /// </summary>
        private void DaysOfMonthlistBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DaysOfMonthPopupContainerEdit.EditValue = GetSelectDaysOfMonthAsString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DaysOfMonthlistBoxControl_SelectedIndexChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// When the popup closes, the editor text is parsed back into day numbers and reselected in
        /// the list, so the list and the text agree. Pieces that fail to convert are dropped, so
        /// "3,x,15" reselects 3 and 15.
        /// </summary>
        private void DaysOfMonthPopupContainerEdit_Closed(object sender, ClosedEventArgs e)
        {
            try
            {
                object value = this.DaysOfMonthPopupContainerEdit.EditValue;

                if (value != null)
                {
                    string[] ArrDays = value.ToString().Split(new char[] { ',' });
                    List<int> Days = new List<int>();

                    foreach (string d in ArrDays)
                    {
                        try
                        {
                            Days.Add(Convert.ToInt32(d));
                        }
                        catch { }
                    }

                    SetSelectDaysOfMonth(Days.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DaysOfMonthPopupContainerEdit_Closed: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void AceptarPopupsimpleButton_Click(object sender, EventArgs e)
        {
            // ClosePopup closes the popup and keeps the edited value, which raises the Closed
            // handler that resyncs the list.
            DaysOfMonthPopupContainerEdit.ClosePopup();
        }

        private void CancelarPopupsimpleButton_Click(object sender, EventArgs e)
        {
            // CancelPopup closes the popup without accepting the edit.
            DaysOfMonthPopupContainerEdit.CancelPopup();
        }

        /// <summary>
        /// The time field is enabled only while the checkbox is checked.
        /// </summary>
        private void TimeEditcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.TimelayoutControlItem.Enabled = false;

            if (TimeEditcheckEdit.Checked)
            {
                this.TimelayoutControlItem.Enabled = true;
            }
        }
        #endregion

        #region BackGroundCalBack

        /// <summary>
        /// Turns the step names raised by the worker methods into UI actions: showing and hiding
        /// the splash, enabling inputs, filling the document and project lists, clearing controls
        /// after a save, the confirmation message and error messages. Unknown step names are
        /// ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    this.loadingSplash.SetCaption(e.Response.MssgGral);
                    this.loadingSplash.SetDescription(e.Response.MssgDet);
                    this.loadingSplash.Show();
                    break;
                case "HIDE_LOADING":
                    this.loadingSplash.Hide();
                    break;
                case "ENABLEDCTRS":
                    EnabledCtrs(e.Response.BoolValue);
                    break;
                case "LOAD_DOCUMENTSTYPE":
                    // Names are appended without clearing the list first. LoadData is the only
                    // method here that raises this step.
                    foreach (CLS_DocumentType_Info item in (List<CLS_DocumentType_Info>)e.Response.Obj)
                    {
                        this.DocumentComboBoxEdit.Properties.Items.Add(item.Name);
                    }
                    break;
                case "LOAD_PROJECTS":
                    // The list is rebuilt on each call. Each project's Id is stored as the item
                    // value, and the item-check handler and GetData read it back as an int.
                    List<Project> Projects = (List<Project>)e.Response.Obj;
                    this.CompanyComboBoxEdit.Properties.Items.Clear();

                    foreach (Project item in Projects)
                    {
                        this.CompanyComboBoxEdit.Properties.Items.Add(item.Id, item.Name);
                    }
                    break;
                case "CLEARCONTROLS":
                    // True follows a recurring save and clears every field, including the
                    // schedule. False follows a one-off download and clears the three main
                    // selectors and the template fields.
                    if (e.Response.BoolValue)
                    {
                        ClearControls();
                    }
                    else
                    {
                        ClearControlsTypeOfRecurrentDischarge();
                        this.ctrl_DownloadCenterTemplateFields1.CleanControls();
                    }
                    break;
                case "SHOW_SAVE":
                    // True means a schedule was saved, and false means a one-off download was
                    // started.
                    if (e.Response.BoolValue)
                        MessageBox.Show("Solicitud de descarga agendada", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Solicitud de descarga iniciada", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "SHOW_LAYOUTSCONTROL":
                    ShowControls(DocumentTypeInfo.DocumentKey);
                    break;
                case "ERROR":
                    // Errors from the worker methods are shown as warnings, and the form stays
                    // usable.
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when a document type, a download type and at least one company are
        /// set. Otherwise it focuses the offending editor and throws, so callers must catch.
        /// </summary>
        private bool FormIsValid()
        {
            try
            {
                if (this.DocumentComboBoxEdit.SelectedIndex <= -1 || string.IsNullOrWhiteSpace(DocumentTypeInfo.DocumentKey))
                {
                    this.DocumentComboBoxEdit.Focus();
                    throw new Exception("Seleccione el tipo de documento.");
                }

                if (this.DownloadTypeComboBoxEdit.SelectedIndex <= -1)
                {
                    this.DownloadTypeComboBoxEdit.Focus();
                    throw new Exception("Debe seleccionar el tipo de descarga.");
                }

                if (string.IsNullOrWhiteSpace(this.CompanyComboBoxEdit.Text))
                {
                    this.CompanyComboBoxEdit.Focus();
                    throw new Exception("Seleccione la(s) empresa(s).");
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("FormIsValid: " + ex.Message);
            }
        }

        /// <summary>
        /// Checks the schedule parameters for the chosen periodicity, shows the first problem
        /// itself and returns false. Daily periodicity needs nothing beyond the common fields.
        /// </summary>
        private bool FormIsValidParametersTask()
        {
            try
            {
                if ((ePeriodicidad)this.radioGroup1.Properties.Items[this.radioGroup1.SelectedIndex].Value == ePeriodicidad.DiasSemana)
                {
                    // Weekday schedules need at least one checked day.
                    var items = this.WeekDayscheckedComboBoxEdit.Properties.Items.GetCheckedValues();

                    if (items.Count <= 0)
                    {
                        this.WeekDayscheckedComboBoxEdit.Focus();
                        throw new Exception("No ha seleccionado los días de la semana en los que se ejecutará la tarea.");
                    }
                }
                else if ((ePeriodicidad)this.radioGroup1.Properties.Items[this.radioGroup1.SelectedIndex].Value == ePeriodicidad.DiaMes)
                {
                    if (this.ReglasMensualescomboBoxEdit.SelectedIndex < 0)
                    {
                        this.ReglasMensualescomboBoxEdit.Focus();
                        throw new Exception("No ha seleccionado la regla de ejecución mensual.");
                    }

                    // The combo index is cast to the enum, which relies on the same item order as
                    // the visibility handlers.
                    eReglasMensuales ReglasMensuales = (eReglasMensuales)this.ReglasMensualescomboBoxEdit.SelectedIndex;

                    if (ReglasMensuales == eReglasMensuales.DiasEspecificos)
                    {
                        // A specific-days rule needs at least one day selected in the list. Any
                        // other rule needs a week-day choice.
                        if (this.DaysOfMonthlistBoxControl.SelectedItems.Count <= 0)
                        {
                            this.DaysOfMonthPopupContainerEdit.Focus();
                            throw new Exception("No ha seleccionado los días específicos en los que se ejecutará la tarea.");
                        }
                    }
                    else if (this.WeekOfDaycomboBoxEdit.SelectedIndex < 0)
                    {
                        this.WeekOfDaycomboBoxEdit.Focus();
                        throw new Exception("No ha seleccionado el día en que se ejecutará la tarea.");
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Copies the form's selections into SchedulingDocumentInfo. The execution type comes from
        /// the download-type text, every status starts as Pendiente, and there is one
        /// CLS_SchedulingCompanies_Info per checked company, with its Rfc read from that company's
        /// own database.
        /// </summary>
        private void GetData()
        {
            if (SchedulingDocumentInfo == null)
                SchedulingDocumentInfo = new CLS_SchedulingDocument_Info();

            // This ExecutionDate is provisional; SaveRecurrentDocument replaces it with the chosen
            // schedule date and time.
            SchedulingDocumentInfo.ExecutionDate = DateTime.Now;
            SchedulingDocumentInfo.Automatic = (this.DownloadTypeComboBoxEdit.Text.Equals("Recurrente")) ? true : false;
            SchedulingDocumentInfo.Manual = (this.DownloadTypeComboBoxEdit.Text.Equals("Única")) ? true : false;
            // Any text other than "Recurrente" maps to Unica. Automatic and Manual are both false
            // when the text matches neither option.
            SchedulingDocumentInfo.ExecutionType = (this.DownloadTypeComboBoxEdit.Text.Equals("Recurrente")) ? eExecutionType.Recurrente : eExecutionType.Unica;
            SchedulingDocumentInfo.DocumentKey = DocumentTypeInfo.DocumentKey;
            SchedulingDocumentInfo.Status = eStatus.Pendiente;
            SchedulingDocumentInfo.DownloadStatus = eStatus.Pendiente;
            SchedulingDocumentInfo.VerificationStatus = eStatus.Pendiente;
            SchedulingDocumentInfo.Result = string.Empty;
            List<object> ListCompanies = this.CompanyComboBoxEdit.Properties.Items.GetCheckedValues();
            ListSchedulingCompanies = new List<CLS_SchedulingCompanies_Info>();

            // The checked values are the project Ids added by LOAD_PROJECTS, and the foreach
            // unboxes each one as int.
            foreach (int CompanyId in ListCompanies)
            {
                Project ProjectInfo = permission.GetProjectById(CompanyId);

                // Ids the permission source no longer returns are skipped without a message.
                if (ProjectInfo != null)
                {
                    CLS_SchedulingCompanies_Info InfoSchedulingCompanies = new CLS_SchedulingCompanies_Info
                    {
                        CompanyId = ProjectInfo.Id,
                        Company = ProjectInfo.Name,
                        Status = eStatus.Pendiente,
                        DownloadStatus = eStatus.Pendiente,
                        VerificationStatus = eStatus.Pendiente
                    };

                    // The company record is read through the project's own connection string, not
                    // the central one.
                    CLS_CompaniaBAL Compania_BAL = new CLS_CompaniaBAL()
                    {
                        ConnectionString = ProjectInfo.EbookConnectionString,
                    };

                    Compania CompaniaInfo = Compania_BAL.GetCompaniaInfo();

                    // Rfc stays unset when the company record is missing or its value is blank.
                    if (CompaniaInfo != null && !string.IsNullOrWhiteSpace(CompaniaInfo.Rfc))
                    {
                        InfoSchedulingCompanies.Rfc = CompaniaInfo.Rfc;
                    }

                    ListSchedulingCompanies.Add(InfoSchedulingCompanies);
                }
            }

            // Replaces any earlier company list, so repeated calls do not accumulate rows.
            SchedulingDocumentInfo.Companies = ListSchedulingCompanies;
        }

        /// <summary>
        /// Muestra los controles por tipo de documento
        /// </summary>
        /// <param name="DocumentKey"></param>
        public void ShowControls(string DocumentKey)
        {
            try
            {
                //Controles dinámicos
                this.ParametrosDescargaLabel.Visibility = LayoutVisibility.Never;
                // The document parameter fields are hidden first. The switch then shows interval,
                // rule and time unit for the first group of keys, and adds voucher status and type
                // for the second group. Any other key shows none of them.
                this.IntervaloLayoutControlItem.Visibility = LayoutVisibility.Never;
                this.ReglaLayoutControlItem.Visibility = LayoutVisibility.Never;
                this.UnidadTiempoLayoutControlItem.Visibility = LayoutVisibility.Never;
                this.EstadoComprobanteLayoutControlItem.Visibility = LayoutVisibility.Never;
                this.TipoComprobanteLayoutControlItem.Visibility = LayoutVisibility.Never;

                // An empty key leaves every parameter field hidden and skips loading defaults.
                if (string.IsNullOrWhiteSpace(DocumentKey))
                    return;

                // Parsing is case-insensitive and throws for an unknown key. The catch below shows
                // that as a message.
                eDocumentType oDocumentType = (eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentKey, true);

                switch (oDocumentType)
                {
                    case eDocumentType.CD_CFDI:
                    case eDocumentType.CD_RepDig:
                    case eDocumentType.CD_METADATOS:
                    case eDocumentType.CD_STANDARD_REPDIG_CFDI_METADATA_ZIP:
                        this.ParametrosDescargaLabel.Visibility = LayoutVisibility.Always;
                        this.IntervaloLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.ReglaLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.UnidadTiempoLayoutControlItem.Visibility = LayoutVisibility.Always;
                        break;
                    case eDocumentType.CD_ACUSE_SAT:
                    case eDocumentType.CD_FORMATOS_ADD:
                    case eDocumentType.CD_METADATOS_CFDI_41_ZIP:
                        this.ParametrosDescargaLabel.Visibility = LayoutVisibility.Always;
                        this.IntervaloLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.ReglaLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.UnidadTiempoLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.EstadoComprobanteLayoutControlItem.Visibility = LayoutVisibility.Always;
                        this.TipoComprobanteLayoutControlItem.Visibility = LayoutVisibility.Always;
                        break;
                }

                if (DocumentTypeInfo != null)
                {
                    // Daily defaults are tried first, then any defaults for the key. When neither
                    // exists, the fields keep their current values and the time-unit list is not
                    // cleared.
                    CLS_DefaultDocumentTypeSchedules_Info DefaultScheduleInfo = DefaultDocumentTypeSchedules.GetEntityObjectByDocumentKeyAndPeriodicity(DocumentTypeInfo.DocumentKey, ePeriodicidad.Diario);

                    if (DefaultScheduleInfo == null)
                    {
                        DefaultScheduleInfo = DefaultDocumentTypeSchedules.GetEntityObjectByDocumentKey(DocumentTypeInfo.DocumentKey);

                        if (DefaultScheduleInfo == null)
                            return;
                    }

                    this.UnidadTiempoComboBoxEdit.Properties.Items.Clear();

                    if (!string.IsNullOrWhiteSpace(DefaultScheduleInfo.DefaultData))
                    {
                        // DefaultData lists time units separated by '|', with empty segments
                        // dropped. For example, "A||B" yields the two items A and B.
                        string[] ArrData = DefaultScheduleInfo.DefaultData.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        if (ArrData != null && ArrData.Length > 0)
                            this.UnidadTiempoComboBoxEdit.Properties.Items.AddRange(ArrData);
                    }

                    // Index 0 is a fallback that DefaultRule text replaces when it matches an
                    // item.
                    ReglaComboBoxEdit.SelectedIndex = 0;
                    this.TimetimeEdit.EditValue = DefaultScheduleInfo.DefaultExecutionTime;
                    this.IntervaloSpinEdit.EditValue = DefaultScheduleInfo.DefaultInterval;
                    this.ReglaComboBoxEdit.Text = DefaultScheduleInfo.DefaultRule;
                    this.UnidadTiempoComboBoxEdit.Text = DefaultScheduleInfo.DefaultUnitOfTime;
                    this.ReglasMensualescomboBoxEdit.SelectedIndex = (int)DefaultScheduleInfo.DefaultMonthRule;
                    // The week-day combo has one extra entry at index 0, so a stored day value n
                    // selects index n+1. For example, 1 selects index 2, and no stored day selects
                    // 0. GetSelectMonthlyWeekOfDay reverses this shift.
                    this.WeekOfDaycomboBoxEdit.SelectedIndex = DefaultScheduleInfo.DefaultDaysOfWeek == null || DefaultScheduleInfo.DefaultDaysOfWeek.Length == 0 ? 0 : ((int)DefaultScheduleInfo.DefaultDaysOfWeek[0] + 1);

                    // A one-time default periodicity falls back to the first radio item, which
                    // Load maps to daily.
                    if (DefaultScheduleInfo.DefaultPeriodicity == ePeriodicidad.UnaVez)
                    {
                        this.radioGroup1.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills ScheduledTaskInfo from the schedule controls. Frequency 1, occurrences 0, monitor
        /// time 1, 3 retries and retry time 1 are fixed values. Days of week come from the monthly
        /// week-day selector for day-of-month periodicity and from the weekday list otherwise. Days
        /// of month are set only for the specific-days rule and are an empty array in every other
        /// case.
        /// </summary>
        private ServerZeroCore.EntityObjects.CLS_ScheduledTask_Info GetDataScheduledTask()
        {
            if (ScheduledTaskInfo == null)
                ScheduledTaskInfo = new CLS_ScheduledTask_Info();

            ScheduledTaskInfo.Date = DatedateEdit.DateTime;
            ScheduledTaskInfo.Time = this.TimetimeEdit.Time;
            ScheduledTaskInfo.Frequency = 1;
            ScheduledTaskInfo.Ocurrences = 0;
            ScheduledTaskInfo.MonitorTime = 1;
            ScheduledTaskInfo.Retries = 3;
            ScheduledTaskInfo.RetryTime = 1;
            ScheduledTaskInfo.Periodicity = (ePeriodicidad)this.radioGroup1.Properties.Items[this.radioGroup1.SelectedIndex].Value;
            // MonthRule must be assigned before DaysOfWeek, because GetSelectMonthlyWeekOfDay
            // reads it from ScheduledTaskInfo.
            ScheduledTaskInfo.MonthRule = (eReglasMensuales)this.ReglasMensualescomboBoxEdit.SelectedIndex;
            ScheduledTaskInfo.DaysOfWeek = (ScheduledTaskInfo.Periodicity == ePeriodicidad.DiaMes) ? GetSelectMonthlyWeekOfDay() : GetSelectedDaysOfWeek();

            if (ScheduledTaskInfo.Periodicity == ePeriodicidad.DiaMes && ScheduledTaskInfo.MonthRule == eReglasMensuales.DiasEspecificos)
                ScheduledTaskInfo.DaysOfMonth = GetSelectDaysOfMonth();
            else
                ScheduledTaskInfo.DaysOfMonth = new int[0];

            return ScheduledTaskInfo;
        }

        /// <summary>
        /// Saves a recurring request on the worker thread. It disables the inputs, builds the
        /// schedule, sets the execution date from the chosen date and time, and then saves the
        /// scheduling document together with the task. The finally block hides the splash and
        /// re-enables the inputs, and the confirmation appears only when the save succeeded.
        /// </summary>
        private void SaveRecurrentDocument()
        {
            bool Success = false;

            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Creando las solicitudes de descarga..." });

                ScheduledTaskInfo = GetDataScheduledTask();
                // Takes only the date part of Date and the hour, minute and second of Time. For
                // example, a Time of 08:30:00 puts the run at 08:30:00 on the picked day.
                SchedulingDocumentInfo.ExecutionDate = new DateTime(ScheduledTaskInfo.Date.Year, ScheduledTaskInfo.Date.Month, ScheduledTaskInfo.Date.Day, ScheduledTaskInfo.Time.Hour, ScheduledTaskInfo.Time.Minute, ScheduledTaskInfo.Time.Second);

                // The current control values travel with the task as its recalculation defaults.
                // DefaultVoucherType is fixed to "2".
                CLS_RecalculatedValuesScheduledDocuments_Info CalculedValues = new CLS_RecalculatedValuesScheduledDocuments_Info
                {
                    DefaultInterval = Convert.ToInt32(IntervaloSpinEdit.EditValue),
                    DefaultRule = this.ReglaComboBoxEdit.Text,
                    DefaultUnitOfTime = this.UnidadTiempoComboBoxEdit.Text,
                    DefaultExecutionTime = ScheduledTaskInfo.Time,
                    DefaultDaysOfMonth = ScheduledTaskInfo.DaysOfMonth,
                    DefaultDaysOfWeek = ScheduledTaskInfo.DaysOfWeek,
                    DefaultMonthRule = ScheduledTaskInfo.MonthRule,
                    DefaultPeriodicity = ScheduledTaskInfo.Periodicity,
                    DefaultVoucherType = "2"
                };

                // Only metadata requests get ProcessAs derived from these recalculated values
                // before the save.
                if (SchedulingDocumentInfo.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase))
                    SchedulingDocumentInfo.ProcessAs = StandardSchedulingDocument.GetEnumProcessAs(SchedulingDocumentInfo.DocumentKey, CalculedValues);

                StandardSchedulingDocument.SaveSchedulingDocumentRecurrente(SchedulingDocumentInfo, ScheduledTaskInfo, CalculedValues);

                Success = true;
                // BoolValue true asks the callback for a full clear, including the schedule
                // fields.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "CLEARCONTROLS", BoolValue = true });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });

                if (Success)
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_SAVE", BoolValue = true });
            }
        }

        /// <summary>
        /// Runs a one-off download on the worker thread. It decides how metadata requests are
        /// processed, splits the date range into months per company and offers to reopen closed
        /// months. It then warns about range problems, saves the scheduling document and its
        /// template fields, and sends one request group per month.
        /// </summary>
        private void SaveDocument()
        {
            bool Success = false;

            try
            {
                DateTime ActualDate = DateTime.Now;
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Creando las solicitudes de descarga..." });

                // Online is the default; only the metadata auto-fill case below changes it.
                SchedulingDocumentInfo.ProcessAs = eProcessAs.Online;

                // Control values are read through Invoke because this method runs off the UI
                // thread.
                CLS_DownloadCenterTemplateFields_Info oDownloadCenterTemplateFields_Info = (CLS_DownloadCenterTemplateFields_Info)Invoke(new Func<CLS_DownloadCenterTemplateFields_Info>(() => ctrl_DownloadCenterTemplateFields1.GetDownloadCenterTemplateFields(DocumentTypeInfo.DocumentKey)));

                DateTime FechaInicial = oDownloadCenterTemplateFields_Info.FechaInicial;
                DateTime FechaFinal = oDownloadCenterTemplateFields_Info.FechaFinal;
                StringComparison comparison = StringComparison.OrdinalIgnoreCase;
                bool isMetadata = DocumentTypeInfo.DocumentKey.Equals("CD_METADATOS", comparison);

                // A metadata request with auto-fill checked and a date-range criterion is
                // processed as Check when it covers one whole month that is already over, and as
                // Offline in every other case.
                if (isMetadata && (bool)Invoke(new Func<bool>(() => autoFilledCheckEdit.Checked)) && Convert.ToInt32(oDownloadCenterTemplateFields_Info.CriterioDescarga) == (int)eDownloadBy.RangoFechas)
                {
                    // The range must last exactly as many days as FechaInicial's month. For
                    // example, April 1 at 00:00 to April 30 at 23:59:59, plus one second, is 30
                    // days, which matches April. FechaFinal must also fall before the last second
                    // of today.
                    if ((FechaFinal.AddSeconds(1) - FechaInicial).Days == DateTime.DaysInMonth(FechaInicial.Year, FechaInicial.Month) &&
                        FechaFinal < ActualDate.Date.AddDays(1).AddSeconds(-1))
                    {
                        SchedulingDocumentInfo.ProcessAs = eProcessAs.Check;
                    }
                    else
                        SchedulingDocumentInfo.ProcessAs = eProcessAs.Offline;
                }

                // Month entries are built only for CD_CFDI or CD_METADATOS with a date-range
                // criterion. Otherwise projectSolicitud stays empty and the closed-month handling
                // is skipped.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando rango de fechas solicitado..." });

                List<CLS_ProjectSolicitud_Info> projectSolicitud = new List<CLS_ProjectSolicitud_Info>();
                VerifyNewDownloadSPDocuments(ref projectSolicitud, FechaInicial, FechaFinal, Convert.ToInt32(oDownloadCenterTemplateFields_Info.CriterioDescarga));

                if (projectSolicitud != null && projectSolicitud.Count > 0)
                {
                    // Entries whose month the company has closed. The user may reopen them, and
                    // any that are still closed afterwards are removed.
                    List<CLS_ProjectSolicitud_Info> ClosedMonths = projectSolicitud.FindAll(x => x.isClosedMonth);

                    if (ClosedMonths != null && ClosedMonths.Any())
                    {
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                        if ((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, "Una o varias empresas tienen cerrado el mes con respecto al rango seleccionado, ¿Desea reabrir los meses solo para los proyectos que tienen cerrado el mes?",
                                                "información", MessageBoxButtons.YesNo, MessageBoxIcon.Information))) == DialogResult.Yes)
                        {
                            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Abriendo los meses cerrados del rango solicitado..." });
                            foreach (var ItemMonth in ClosedMonths)
                            {
                                try
                                {
                                    CLS_ProjectSolicitud_Info _ProjectSolicitud = ItemMonth;
                                    CLS_ImportIncidents_BAL _ImportIncidents_BAL = new CLS_ImportIncidents_BAL(_ProjectSolicitud.project.EbookConnectionString);
                                    // isClosedMonth becomes the opposite of OpenMonth's result, so
                                    // a failed reopen keeps the entry marked. An exception is
                                    // swallowed and also keeps it marked.
                                    _ProjectSolicitud.isClosedMonth = !_ImportIncidents_BAL.OpenMonth(_ProjectSolicitud.startDate.Month, _ProjectSolicitud.startDate.Year, _ProjectSolicitud.project.Id);
                                }
                                catch { }
                            }

                        }

                        CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Omitiendo solicitudes con estatus de mes cerrado..." });
                        // Runs whether or not the user chose to reopen; declining removes every
                        // closed entry.
                        projectSolicitud.RemoveAll(x => x.isClosedMonth);
                    }

                    // With no entries left, the request is abandoned before anything is saved. The
                    // finally block still restores the form.
                    if (projectSolicitud == null || !projectSolicitud.Any())
                    {
                        Invoke(new Func<DialogResult>(() => MessageBox.Show(this, "Lo sentimos no se pudo generar la solicitud de descarga debido a que el rango de fechas solicitado no es válido o no cuenta con meses abiertos.", "información", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                        return;
                    }

                }


                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Creando las solicitudes de descarga..." });

                // A one-off CFDI or metadata request with an empty criterion or criterion "0" is
                // marked Completed at the document level before it is saved.
                if (SchedulingDocumentInfo.Manual && (string.IsNullOrWhiteSpace((oDownloadCenterTemplateFields_Info.CriterioDescarga)) || oDownloadCenterTemplateFields_Info.CriterioDescarga == "0") && (SchedulingDocumentInfo.DocumentKey.Equals("CD_CFDI", comparison) || SchedulingDocumentInfo.DocumentKey.Equals("CD_METADATOS", comparison)))
                    SchedulingDocumentInfo.Status = eStatus.Completed;

                SchedulingDocumentInfo.DownloadStatus = eStatus.Pendiente;
                SchedulingDocumentInfo.VerificationStatus = eStatus.Pendiente;

                // Each company row gets the current time as its start and Completed as its status,
                // with download and verification still pending.
                for (int i = 0; i < SchedulingDocumentInfo.Companies.Count; i++)
                {
                    SchedulingDocumentInfo.Companies[i].StartDate = DateTime.Now;
                    SchedulingDocumentInfo.Companies[i].Status = eStatus.Completed;
                    SchedulingDocumentInfo.Companies[i].DownloadStatus = eStatus.Pendiente;
                    SchedulingDocumentInfo.Companies[i].VerificationStatus = eStatus.Pendiente;
                }

                // Distinct projects taken from the month entries. This is the set the range check
                // below evaluates.
                var ProjectsToValidate = projectSolicitud != null ? projectSolicitud.GroupBy(x => x.project).Select(x => x.Key).ToList() : null;

                CLS_ProcessRange_BAL processrange_BAL = new CLS_ProcessRange_BAL(CentralConnectionString);
                // Each returned message carries a ProjectId. Text containing "[OK]" counts as
                // acceptable, and any other text is listed under the company name for the user to
                // confirm.
                var Messages = processrange_BAL.IsPossibleByDownloadType(ProjectsToValidate, oDownloadCenterTemplateFields_Info, isMetadata);

                StringBuilder messagesBuilder = new StringBuilder();

                foreach (var range in Messages)
                {
                    if (!string.IsNullOrWhiteSpace(range.Message) && !range.Message.Contains("[OK]"))
                    {
                        Project project = ProjectsToValidate.Find(x => x.Id == range.ProjectId);

                        if (project != null)
                        {
                            messagesBuilder.AppendLine("Empresa " + project.Name);
                            // A multi-line message is split on newlines and appended line by line
                            // beneath the company heading.
                            range.Message.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(x =>
                            {
                                messagesBuilder.AppendLine($"{x}");
                            });
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(messagesBuilder.ToString()))
                {
                    messagesBuilder.AppendLine("¿Desea continuar?");

                    // Answering No stops here, before anything is saved.
                    if ((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this, messagesBuilder.ToString(), "Advertencia.", MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == DialogResult.No)
                        return;
                }

                // Nothing further is saved or sent unless the returned Id is positive.
                int SchedulingDocumentId = StandardSchedulingDocument.SaveSchedulingDocument(SchedulingDocumentInfo);

                SchedulingDocumentInfo.Id = SchedulingDocumentId;

                if (SchedulingDocumentId > 0)
                {
                    if (oDownloadCenterTemplateFields_Info != null)
                    {
                        oDownloadCenterTemplateFields_Info.IdDocumentoProgramado = SchedulingDocumentId;
                        int idTempleteFields = TemplateFieldsBall.Save(oDownloadCenterTemplateFields_Info);
                        // For the UUID criterion, the UUID text is split into lines and stored
                        // against the saved template-fields id.
                        if (Convert.ToInt32(oDownloadCenterTemplateFields_Info.CriterioDescarga) == (int)eDownloadBy.UUIDs)
                        {
                            List<string> ListUUIDs = ConvertTextToList(oDownloadCenterTemplateFields_Info.UUIDs);
                            UUIDToDownloadBAL.BulkInsertUUIDs(idTempleteFields, ListUUIDs);
                        }
                    }
                 
                    if (projectSolicitud != null && projectSolicitud.Count > 0)
                    {
                        // Requests go out once per month, grouping every project whose entry
                        // shares that month's start date.
                        foreach (var ItemMonth in projectSolicitud.GroupBy(x => x.startDate))
                        {
                            List<Project> Projects = new List<Project>();

                            ItemMonth.ToList().ForEach(x => { Projects.Add(x.project); });

                            // With auto-fill checked, metadata sends check requests. Every other
                            // case sends regular requests along with the range messages and
                            // IsCentral.
                            if (isMetadata && autoFilledCheckEdit.Checked)
                            {
                                StandardSchedulingDocument.SendCheckRequests(Projects, SchedulingDocumentInfo, ItemMonth.First().startDate, ItemMonth.First().endDate);
                            }
                            else
                            {
                                StandardSchedulingDocument.SendRequest(Projects, Messages, SchedulingDocumentInfo, ItemMonth.First().startDate, ItemMonth.First().endDate, isMetadata, IsCentral);
                            }
                        }
                    }

                    Success = true;
                    // BoolValue false clears only the main selectors and the template fields,
                    // keeping the schedule controls.
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "CLEARCONTROLS", BoolValue = false });
                }

            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });

                if (Success)
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_SAVE", BoolValue = false });
                // Reset after success, error or cancellation, so the next click builds a new
                // SchedulingDocumentInfo in GetData.
                SchedulingDocumentInfo = null;
            }
        }

        /// <summary>
        /// Full reset after a recurring save, including the schedule fields. radioGroup1 returns to
        /// the first (daily) item, which keeps its selected index valid for the periodicity
        /// handler's lookup.
        /// </summary>
        private void ClearControls()
        {
            try
            {
                this.DocumentComboBoxEdit.EditValue = null;
                this.DownloadTypeComboBoxEdit.EditValue = null;
                this.CompanyComboBoxEdit.EditValue = null;
                this.DaysOfMonthPopupContainerEdit.Text = string.Empty;
                this.DatedateEdit.EditValue = null;
                this.WeekDayscheckedComboBoxEdit.Text = string.Empty;
                this.WeekDayscheckedComboBoxEdit.RefreshEditValue();
                this.TimetimeEdit.EditValue = null;
                this.TimeEditcheckEdit.Checked = false;
                this.IntervaloSpinEdit.EditValue = 0;
                this.ReglaComboBoxEdit.SelectedIndex = -1;
                this.UnidadTiempoComboBoxEdit.SelectedIndex = -1;
                EstadoComprobanteComboBoxEdit.SelectedIndex = -1;
                TipoComprobanteRadioGroup.SelectedIndex = -1;
                this.radioGroup1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw new Exception("ClearControls: " + ex.Message);
            }
        }

        /// <summary>
        /// Lighter reset after a one-off download. Only the document, download type and companies
        /// are cleared, and the schedule fields keep their values.
        /// </summary>
        private void ClearControlsTypeOfRecurrentDischarge()
        {
            try
            {
                this.DocumentComboBoxEdit.EditValue = null;
                this.DownloadTypeComboBoxEdit.EditValue = null;
                this.CompanyComboBoxEdit.EditValue = null;
            }
            catch (Exception ex)
            {
                throw new Exception("ClearControlsTypeOfRecurrentDischarge: " + ex.Message);
            }
        }

        /// <summary>
        /// Start-up load on the worker thread: document types first, then the projects the current
        /// user may access, each delivered to the form as a callback step. The finally block
        /// re-enables the inputs even when loading fails.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando los tipos de documentos..." });

                ListDocuments = DocumentType.GetEntityObjects();
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_DOCUMENTSTYPE", Obj = ListDocuments });

                var ConfigurationInfo = new CLS_Configuration_BAL().LoadFromFile();

                if (ConfigurationInfo == null)
                    ConfigurationInfo = new CLS_Configuration_Info();

                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando Proyectos..." });

                // Projects come from the permission record for the logged-in user's initials. A
                // missing record yields a null list.
                var permissionInfo = permission.GetByUserInitials(GLOBAL.gUsuario.Iniciales);
                var ListProjects = permissionInfo?.Projects;
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_PROJECTS", Obj = ListProjects });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Per-company check for CFDI and metadata keys. Metadata accepts every known project, and
        /// CFDI keeps those that ValidaSolicitudProject returns. After a prompt, rejected companies
        /// can be unchecked in the drop-down.
        /// </summary>
        private void VerifyNewDownloadSPDocuments(ref List<Project> Projects, DateTime FechaInicial, DateTime FechaFinal)
        {
            try
            {
                if (!DocumentTypeInfo.DocumentKey.Equals("CD_CFDI", StringComparison.CurrentCultureIgnoreCase) && !DocumentTypeInfo.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase))
                    return;

                bool IsMetadata = DocumentTypeInfo.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase);

                // DateTime.MinValue means no date range was supplied, which is treated as an
                // error.
                if (FechaInicial == DateTime.MinValue || FechaFinal == DateTime.MinValue)
                    throw new Exception("No se encontraron los controles del rango de fechas.");

                List<int> ListProjectsDontNew = new List<int>();

                var companysList = CompanyComboBoxEdit.Properties.Items.GetCheckedValues().Cast<int>();

                foreach (int CompanyId in companysList)
                {
                    Project ProjectInfo = permission.GetProjectById(CompanyId);

                    if (ProjectInfo != null)
                    {
                        Project ProjectValidate = IsMetadata ? ProjectInfo : StandardSchedulingDocument.ValidaSolicitudProject(ProjectInfo, FechaInicial, FechaFinal);

                        if (ProjectValidate != null)
                            Projects.Add(ProjectInfo);
                        else
                            ListProjectsDontNew.Add(CompanyId);
                    }
                }

                if (ListProjectsDontNew != null && ListProjectsDontNew.Count > 0)
                {
                    // Declining leaves the drop-down unchanged. Accepting unchecks each rejected
                    // company, found by its Id.
                    if (MessageBox.Show("Uno o varios proyectos tienen cerrado el año/mes seleccionado, ¿Desea enviar la solicitud solo para los proyectos que tienen abierto el año/mes?", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                        return;

                    foreach (int Id in ListProjectsDontNew)
                    {
                        int Index = CompanyComboBoxEdit.Properties.Items.IndexOf(Id);
                        CompanyComboBoxEdit.Properties.Items[Index].CheckState = CheckState.Unchecked;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("VerifyNewDownloadSPDocuments: " + ex.Message);
            }
        }

        /// <summary>
        /// Verifica la existencia del documento CFDI en la empresa y devuelve las empresas validadas
        /// </summary>
        /// <param name="projectSolicitud"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="CriterioDescarga"></param>
        private void VerifyNewDownloadSPDocuments(ref List<CLS_ProjectSolicitud_Info> projectSolicitud, DateTime startDate, DateTime endDate, int CriterioDescarga = 0)
        {
            try
            {
                // Builds one CLS_ProjectSolicitud_Info per checked company for each month of the
                // range, marking isClosedMonth when ValidaSolicitudProject rejects the project for
                // that month. Metadata skips that check, so its entries are never marked closed.
                StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;

                if (!DocumentTypeInfo.DocumentKey.Equals("CD_CFDI", comparison) && !DocumentTypeInfo.DocumentKey.Equals("CD_METADATOS", comparison))
                    return;

                // Criteria other than a date range leave the list empty.
                if (CriterioDescarga != (int)eDownloadBy.RangoFechas)
                    return;


                bool IsMetadata = DocumentTypeInfo.DocumentKey.Equals("CD_METADATOS", comparison);

                if (startDate == DateTime.MinValue || endDate == DateTime.MinValue)
                    throw new Exception("No se encontraron los controles del rango de fechas.");

                // GenerateDateRangeByMonth splits the range into monthly pieces. The checked
                // companies are read again and evaluated for each piece.
                foreach (DateRange dtRange in StandardSchedulingDocument.GenerateDateRangeByMonth(startDate, endDate))
                {
                    DateTime FechaInicial = dtRange.StartDate;
                    DateTime FechaFinal = dtRange.EndDate;

                    var companysList = CompanyComboBoxEdit.Properties.Items.GetCheckedValues().Cast<int>();

                    foreach (int CompanyId in companysList)
                    {
                        Project ProjectInfo = permission.GetProjectById(CompanyId);

                        if (ProjectInfo != null)
                        {
                            Project ProjectValidate = IsMetadata ? ProjectInfo : StandardSchedulingDocument.ValidaSolicitudProject(ProjectInfo, FechaInicial, FechaFinal);

                            CLS_ProjectSolicitud_Info ClsProjectSolicitud = new CLS_ProjectSolicitud_Info()
                            {
                                project = ProjectValidate == null ? ProjectInfo : ProjectValidate,
                                startDate = FechaInicial,
                                endDate = FechaFinal,
                                isClosedMonth = false,
                            };

                            if (ProjectValidate == null)
                                ClsProjectSolicitud.isClosedMonth = true;

                            projectSolicitud.Add(ClsProjectSolicitud);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception("VerifyDocumentCFDIOrMetadatos: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns empty text when the company may download the current document type, and
        /// otherwise the reasons it may not. It succeeds as soon as one required module is found
        /// among the company's satellites with a valid license. Otherwise it lists the expired
        /// licenses and all required modules, or reports that no requirements are configured.
        /// </summary>
        private string VerifyProject(Project ProjectInfo)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                string Modules = string.Empty;

                List<CLS_RequiredModules_Info> ListModules = RequiredModules.GetEntityObjectByDocumentKey(DocumentTypeInfo.DocumentKey);

                if (ListModules != null && ListModules.Count > 0)
                {
                    // Satellites are read from the company's own database on each call.
                    List<CLS_SatelliteInfo> SatelliteList = new CLS_SatelliteBAL().GetSatellites(ProjectInfo.EbookConnectionString);

                    foreach (CLS_RequiredModules_Info iModule in ListModules)
                    {
                        if (SatelliteList != null && SatelliteList.Count > 0)
                        {
                            CLS_SatelliteInfo foundSatellite = SatelliteList.Find(x => x.ProgramCode.Equals(iModule.ModuleName, StringComparison.OrdinalIgnoreCase));

                            if (foundSatellite != null)
                            {
                                // One valid module is enough; the remaining modules are not
                                // checked.
                                if (VerifyProductLicense(foundSatellite))
                                    return string.Empty;

                                stringBuilder.AppendLine("La licencia del módulo " + foundSatellite.ProgramCode + " ha expirado." + Environment.NewLine);
                                Modules += string.IsNullOrWhiteSpace(Modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                                continue;
                            }


                        }

                        Modules += string.IsNullOrWhiteSpace(Modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                    }

                    if (!string.IsNullOrWhiteSpace(Modules))
                        stringBuilder.AppendLine("Para poder realizar esta descarga se requiere alguno de los siguientes módulos vigentes: " + Modules);
                }
                else
                    stringBuilder.AppendLine("No se encontraron los recursos necesarios para la descarga.");

                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A satellite without a ProgramCode fails. One without a serial key is valid only while
        /// today is earlier than its ExpirationDate. With a serial key, the license service is
        /// queried, and the license counts as enabled unless its reply contains "DESACTIVA" in any
        /// letter case.
        /// </summary>
        public bool VerifyProductLicense(CLS_SatelliteInfo satellite_info)
        {
            if (string.IsNullOrWhiteSpace(satellite_info.ProgramCode))
                return false;

            if (string.IsNullOrWhiteSpace(satellite_info.SerialKey))
            {
                if (DateTime.Now.Date < satellite_info.ExpirationDate)
                    return true;
                else
                    return false;
            }

            CLS_LicenseServiceProxy service = new CLS_LicenseServiceProxy();
            // The proxy is activated before the expiration query is made.
            service.LicenseServiceActive();
            bool Enabled = satellite_info.LicenseEnabled;

            string Error = service.VerifyLicenseExpiration(satellite_info.ProgramCode, satellite_info.SerialKey);

            if (!string.IsNullOrWhiteSpace(Error) && Error.ToUpper().Contains("DESACTIVA"))
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }

            return Enabled;
        }


        /// <summary>
        /// Refreshes DocumentTypeInfo from the combo text. For non-recurring requests it shows the
        /// auto-fill option only for CD_CFDI when the criterion is not "1", then lets the
        /// template-fields control show the fields for the key.
        /// </summary>
        private void SelectedDocumentType()
        {
            try
            {
                autoFilledLayoutControlItem.Visibility = LayoutVisibility.Never;

                if (this.DocumentComboBoxEdit.SelectedIndex <= -1)
                return;

                this.DocumentTypeInfo = ListDocuments.Find(x => x.Name.Equals(this.DocumentComboBoxEdit.Text));

                if (DocumentTypeInfo != null)
                {
                    if(!(this.DownloadTypeComboBoxEdit.Text.Equals("Recurrente")))
                    { 
                        eDocumentType oDocumentType = (eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentTypeInfo.DocumentKey, true);
                        if (oDocumentType == eDocumentType.CD_CFDI)
                        {
                            // CriterioDescarga is either "1" or null, as set by
                            // MiControl_CriterioDescargaChanged.
                            if (CriterioDescarga != null && CriterioDescarga == "1")
                            {
                                autoFilledLayoutControlItem.Visibility = LayoutVisibility.Never;
                            }
                            else
                            {
                                autoFilledLayoutControlItem.Visibility = LayoutVisibility.Always;
                            }
                        }
                        ctrl_DownloadCenterTemplateFields1.ShowCtrlsBydocumentKey(DocumentTypeInfo.DocumentKey); 
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception("SelectedDocumentType: " + ex.Message);
            }
        }

        /// <summary>
        /// Only the save button and the three main selectors are toggled while background work
        /// runs.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            this.DSaveBarButtonItem.Enabled = value;
            this.DocumentComboBoxEdit.Enabled = value;
            this.DownloadTypeComboBoxEdit.Enabled = value;
            this.CompanyComboBoxEdit.Enabled = value;
        }

        /// <summary>
        /// The weekday editor's checked values are cast straight to DayOfWeek, so they must be
        /// stored as DayOfWeek values.
        /// </summary>
        private System.DayOfWeek[] GetSelectedDaysOfWeek()
        {
            List<object> ListDays = WeekDayscheckedComboBoxEdit.Properties.Items.GetCheckedValues();

            var Days = new List<System.DayOfWeek>();
            foreach (var item in ListDays)
            {
                Days.Add((System.DayOfWeek)item);
            }

            return Days.ToArray();
        }

        private string GetSelectDaysOfMonthAsString()
        {
            return string.Join(",", GetSelectDaysOfMonth().ToArray());
        }

        /// <summary>
        /// Selected items are converted to int, 0 entries are dropped and the rest are sorted. For
        /// example, selections 20, 0 and 5 give [5, 20].
        /// </summary>
        private int[] GetSelectDaysOfMonth()
        {
            var Days = DaysOfMonthlistBoxControl.SelectedItems.Select(x=> Convert.ToInt32(x)).ToList();
            Days.RemoveAll(x => x == 0);
            return Days.OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Clears the list selection, then selects each day by its text. Days with no matching item
        /// are ignored, and any exception is swallowed.
        /// </summary>
        private void SetSelectDaysOfMonth(int[] DaysOfMonth)
        {
            try
            {
                if (ScheduledTaskInfo == null)
                    ScheduledTaskInfo = new CLS_ScheduledTask_Info();

                this.DaysOfMonthlistBoxControl.UnSelectAll();

                if (DaysOfMonth == null || DaysOfMonth.Length == 0)
                    return;

                foreach (int day in DaysOfMonth)
                {
                    int indexItem = DaysOfMonthlistBoxControl.Items.IndexOf(day.ToString());

                    if (indexItem >= 0)
                        this.DaysOfMonthlistBoxControl.SetSelected(indexItem, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns the week-day combo back into one DayOfWeek by removing the extra leading entry, so
        /// index 2 gives value 1. Index 0, the specific-days rule or any error give an empty array.
        /// </summary>
        private System.DayOfWeek[] GetSelectMonthlyWeekOfDay()
        {
            var Days = new List<System.DayOfWeek>();
            try
            {
                if (ScheduledTaskInfo.MonthRule != eReglasMensuales.DiasEspecificos && WeekOfDaycomboBoxEdit.SelectedIndex > 0)
                {
                    Days.Add((System.DayOfWeek)(WeekOfDaycomboBoxEdit.SelectedIndex - 1));
                }
            }
            catch { }

            return Days.ToArray();
        }

        //Validaciones iniciales
        private void InitializeValidations()
        {
            try
            {
                // IsCentral decides both the permission source and which connection is verified. A
                // central install checks the system connection with all flags set to true. Any
                // other install uses the project config's own flags and central connection.
                IsCentral = Funciones.IsCentral();
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.CentralController);
                string Error = string.Empty;
                string Message = string.Empty;

                // A permission record for the current user is required. When it is absent, reading
                // ProjectConfig throws, and Load's catch shows the wrapped message.
                ProjectPermission oProjectPermissionInfo = permission.GetByUserInitials(GLOBAL.gUsuario.Iniciales);
                ProjectConfig oProjectConfig = oProjectPermissionInfo.ProjectConfig;

                Error = this.IsCentral ? Funciones.VerifyConnection(true, true, true, GLOBAL.CONFIG.SystemConnectionString) :
                                     Funciones.VerifyConnection(oProjectConfig.IsCentral, oProjectConfig.Monitored, oProjectConfig.HasSatProcess, oProjectConfig.CentralConnectionString);

                if (!string.IsNullOrWhiteSpace(Error))
                {
                    MessageBox.Show(Error, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A connection error closes the form before CentralConnectionString is
                    // assigned.
                    this.Close();
                    return;
                }

                this.CentralConnectionString = this.IsCentral ? GLOBAL.CONFIG.SystemConnectionString : oProjectPermissionInfo.ProjectConfig.CentralConnectionString;

                // The version check runs only for non-central installs whose permission object is
                // CLS_ProjectPermissionABCP_BAL. Its message is informational and does not stop
                // the form.
                Message = this.IsCentral ? string.Empty : permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(oProjectPermissionInfo) : string.Empty;

                if (!string.IsNullOrWhiteSpace(Message))
                {
                    XtraMessageBox.Show(Message, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }
        
        /// <summary>
        /// Splits on Environment.NewLine and drops empty entries, so blank lines between UUIDs are
        /// ignored.
        /// </summary>
        private List<string> ConvertTextToList(string text)
        {
           return new List<string>(text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// When the criterion becomes "1", it is recorded, auto-fill is hidden, and the companies
        /// are cleared if more than one is checked. Any other value clears CriterioDescarga and
        /// shows auto-fill again for CD_CFDI.
        /// </summary>
        private void MiControl_CriterioDescargaChanged(object sender, CriterioDescargaChangedEventArgs e)
        {
            if (e.NuevoValor != null && e.NuevoValor.ToString() == "1")
            {
                CriterioDescarga = e.NuevoValor.ToString();
                autoFilledLayoutControlItem.Visibility = LayoutVisibility.Never;
               // Multiple empresas
                if (CompanyComboBoxEdit.Properties.GetItems().GetCheckedValues().Count > 1)
                {
                    CompanyComboBoxEdit.SetEditValue(String.Empty);
                    CompanyComboBoxEdit.DeselectAll();
                }
            }
            else
            {
                CriterioDescarga = null;
                eDocumentType oDocumentType = (eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentTypeInfo.DocumentKey, true);
                if (oDocumentType == eDocumentType.CD_CFDI)
                {
                    autoFilledLayoutControlItem.Visibility = LayoutVisibility.Always;
                }                                 

            }

        }

        #endregion
    }
}

/*
 * A WinForms ribbon form that lists documents from every project the current user may access
 * within a date range, and lets the user copy selected documents into an export queue, check
 * whether they exist in blob storage, or view one document's XML. Load resolves the user's
 * projects and connection checks in InitializeValidations, then creates the background callback
 * and the splash. The grid load, copy and verify work runs off the UI thread and reports each step
 * by firing a StepCustom-keyed message, which CallBack_GralCallBack turns into splash, enable,
 * grid or message-box changes. projectPermission, StartDate/EndDate and the grid's bound DataTable
 * are the state these paths share.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.Blobs
{
    /// <summary>
    /// Depends on members of eBookGeneralRibbonForm such as RibbonControl, ClientPanel,
    /// FormNameBarStaticItem and bEnableEvents, which are used here but not declared here.
    /// </summary>
    public class xSPP190010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Channel from the background work to the UI; created in Load, so every path that fires or
        /// runs through it needs Load to have completed first.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Full-form splash whose caption and description are rewritten by each SHOW_LOADING step,
        /// so one splash reports the progress of a whole loop.
        /// </summary>
        private CTRL_LoadingSplash loadingSplash;
        /// <summary>
        /// Permission source chosen in InitializeValidations according to IsCentral; it is used
        /// only to build projectPermission and to decide whether the version check runs.
        /// </summary>
        private IPermissions permission;
        /// <summary>
        /// The current user's projects and configuration. LoadData,
        /// CopyDocumentsToImportInBlobStorage, VerifyInClound and ShowXmlButton_ItemClick all read
        /// its Projects list to map a row's ProjectId to a connection string.
        /// </summary>
        private ProjectPermission projectPermission;
        private CLS_DocumentsToImportInBlobStorage_BAL DocumentsToImportInBlobStorageBAL;
        /// <summary>
        /// Table most recently delivered by LOAD_DOCUMENTS and bound to the grid; each load
        /// replaces it whole, so in-place flag changes from UPDATE_STATUS last only until the next
        /// load.
        /// </summary>
        private DataTable DtDocuments;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl DocumentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DocumentsGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.DateEdit StartDateEdit;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraEditors.DateEdit EndDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.BarButtonItem ExportButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit InCloundRepositoryItemCheckEdit;
        private DevExpress.XtraBars.BarButtonItem VerifyInCloundButton;
        private DevExpress.XtraBars.BarButtonItem ShowXmlButton;
        private DevExpress.XtraEditors.ToggleSwitch ShowDocumentsToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        /// <summary>
        /// Callers may set the range before showing the form; DateTime.MinValue (the default)
        /// counts as unset and is replaced with the current moment in Shown.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Result of Funciones.IsCentral; it selects the permission source, the connection check
        /// arguments, the central connection string and whether the version check runs.
        /// </summary>
        private bool IsCentral { get; set; }
        /// <summary>
        /// Set to the system connection string when central, otherwise to the project
        /// configuration's central connection string.
        /// </summary>
        private string CentralConnectionString { get; set; }
        /// <summary>
        /// Initializes the Main Window Page.
        /// </summary>
        public xSPP190010()
        {
            // Only builds the designer controls; permissions, callback and data are set up later
            // in Load and Shown.
            InitializeComponent();
        }

        private void xSPP190010_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows the form's Name, which InitializeComponent sets to the form's class name.
                FormNameBarStaticItem.Caption = Name;

                // Runs before the callback is created. If it throws, the catch below skips
                // creating CallBack and loadingSplash, so later handlers that use them end in
                // their own catch blocks.
                InitializeValidations();

                CallBack = new CLS_BackgroundCallBack();
                // Subscribed before any background work starts, so the first ENABLEDCTRS and
                // SHOW_LOADING steps already reach the handler.
                CallBack.GralCallBack += CallBack_GralCallBack;

                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Full, HorzAlignment.Center);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xSPP190010_Load: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shown runs after Load, so CallBack and projectPermission are ready when the first load
        /// starts here.
        /// </summary>
        private void xSPP190010_Shown(object sender, EventArgs e)
        {
            try
            {
                // Each end is defaulted on its own: a caller that set only EndDate keeps it, and
                // StartDate becomes the current moment.
                if (StartDate == DateTime.MinValue)
                {
                    StartDate = DateTime.Now;
                }

                if (EndDate == DateTime.MinValue)
                {
                    EndDate = DateTime.Now;
                }

                // Copies the range into the editors so a later Search reads back the same values.
                StartDateEdit.EditValue = StartDate;
                EndDateEdit.EditValue = EndDate;

                // Starts LoadData on a separate thread through the callback helper; the handler
                // returns at once and the grid fills when LOAD_DOCUMENTS arrives.
                CallBack.RunMethod(new Thread(() =>
                {
                    LoadData(StartDate, EndDate);
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xSPP190010_Shown: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void SearchSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // FormIsValid never returns false; an empty date throws, so the message reads, for
                // example, "SearchSimpleButton_Click: FormIsValid: Debe seleccionar la fecha
                // inicial."
                if (FormIsValid())
                {
                    StartDate = (DateTime)StartDateEdit.EditValue;
                    EndDate = (DateTime)EndDateEdit.EditValue;

                    // An inverted range collapses onto the start date: start 10-05, end 05-05
                    // becomes 10-05 to 10-05, and the end editor is updated to match.
                    if (StartDate > EndDate)
                    {
                        EndDateEdit.EditValue = StartDate;
                        EndDate = StartDate;
                    }

                    // Awaiting keeps the UI responsive while the query runs, then expands the
                    // project groups that the grid builds from its single grouping level.
                    await Task.Run(() => LoadData(StartDate, EndDate));
                    DocumentsGridView.ExpandAllGroups();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"SearchSimpleButton_Click: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowDocumentsToggleSwitch_Toggled(object sender, EventArgs e)
        {
            try
            {
                // ON shows only documents not yet in blobs. The InClound check editor treats 1 as
                // checked and 0 as unchecked, so the criterion is "[InClound] = 0" and the second
                // string is only the filter's display text.
                if (ShowDocumentsToggleSwitch.IsOn)
                {
                    DocumentsGridView.ActiveFilter.Add(
                        DocumentsGridView.Columns.ColumnByFieldName("InClound"),
                        new ColumnFilterInfo("[InClound] = 0", "[Exportado] = 'No'"));
                }
                else
                {
                    // Clearing the filter raises ColumnFilterChanged, which sets the toggle to
                    // off; it is already off here, so this does not loop.
                    DocumentsGridControl.BeginInit();
                    DocumentsGridView.ActiveFilter.Clear();
                    DocumentsGridControl.EndInit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ShowDocumentsToggleSwitch_Toggled: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void ExportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                List<(int ProjectId, string UUUID)> selectedRegisters = new List<(int ProjectId, string UUUID)>();
                // Selected handles can include negative group-row handles, because group rows
                // carry a selection check box; CopyDocumentsToImportInBlobStorage skips them when
                // GetDataRow returns null.
                int[] rows = DocumentsGridView.GetSelectedRows();

                if (rows.Length == 0)
                {
                    MessageBox.Show("Seleccione los documentos a exportar", "Infromación.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The copy runs off the UI thread and ends by reloading the grid on that same
                // thread, so ExpandAllGroups runs only after the reload call has returned.
                await Task.Run(() => CopyDocumentsToImportInBlobStorage(rows));
                DocumentsGridView.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Export: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void VerifyInCloundButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                List<(int ProjectId, string UUUID)> selectedRegisters = new List<(int ProjectId, string UUUID)>();
                int[] rows = DocumentsGridView.GetSelectedRows();

                if (rows.Length == 0)
                {
                    MessageBox.Show("Seleccione los documentos a verificar", "Infromación.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Drops group-row handles. The empty check above runs before this filter, so
                // selecting only group rows passes it, and VerifyInClound then receives an empty
                // array and just shows and hides the splash.
                rows = rows.Where(x => x >= 0).ToArray();

                await Task.Run(() => VerifyInClound(rows));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"VerifyInClound: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowXmlButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Only data rows are counted. Zero selected rows fall through to the focused row
                // below, and more than one is rejected.
                int[] rows = DocumentsGridView.GetSelectedRows().Where(x => x >= 0).ToArray();

                if (rows.Count() > 1)
                {
                    MessageBox.Show("Debe seleccionar un solo documento", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The XML shown belongs to the focused row. A focused group row yields null and
                // triggers the prompt.
                DataRow row = DocumentsGridView.GetFocusedDataRow();

                if (row == null)
                {
                    MessageBox.Show("Seleccione el documento", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int projectId = Convert.ToInt32(row["ProjectId"]);
                // A row whose ProjectId is not among the user's projects cannot be opened, because
                // the connection string comes from that project.
                Project project = projectPermission.Projects.Find(x => x.Id == projectId);

                if (project == null)
                {
                    MessageBox.Show("No se encontró la configuración del proyecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string uuidsat = Convert.ToString(row["UUIDSAT"]) ?? "";
                int numDoc = Convert.ToInt32(row["NUM_DOC"]);
                bool inBlobs = Convert.ToBoolean(row["InClound"]);
                // Reads the XML through a business object bound to the row's project connection,
                // passing the document number, UUID and the row's in-blob flag.
                string xml = new CLS_DocumentsToImportInBlobStorage_BAL(project.EbookConnectionString, project.Id)
                    .GetXML(numDoc, uuidsat, inBlobs);

                if (string.IsNullOrWhiteSpace(xml))
                {
                    MessageBox.Show("No se encontró el archivo Xml.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Shown modally and disposed once closed; the using block ends before the explicit
                // return.
                using (Forms.Historics.xSPP100010 frmXml = new Forms.Historics.xSPP100010())
                {
                    frmXml.Xml = xml;
                    frmXml.ShowDialog();
                }

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ShowXml: {ex.Message}", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch, and sets
                // bEnableEvents back to true.
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Keeps the toggle consistent when the user clears the filter from the grid's own filter
        /// UI. Turning the switch off raises Toggled, which clears the already-empty filter again.
        /// </summary>
        private void DocumentsGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraGrid.Views.Grid.GridView).ActiveFilterString == "")
            {
                ShowDocumentsToggleSwitch.IsOn = false;
            }
        }

        /// <summary>
        /// Resuelve las peticiones que se enviar desde el BackgroundCallBack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            // Every background method fires the same frame: ENABLEDCTRS false, SHOW_LOADING, its
            // work steps, ERROR on failure, then HIDE_LOADING and ENABLEDCTRS true from finally.
            // FINISH and unknown keys are ignored.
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

                case "ENABLEDCTRS":
                    EnabledCtrs(e.Response.BoolValue);
                    break;

                case "LOAD_DOCUMENTS":
                    // Rebinding to a new table drops the old rows, so grid row handles taken
                    // before a reload no longer refer to the same documents.
                    DtDocuments = e.Response.TableValue;

                    DocumentsGridControl.DataSource = DtDocuments;

                    break;

                case "UPDATE_STATUS":
                    // Writes the verification result straight into the DataRow carried in Obj.
                    // That row belongs to the bound table, so the "En blobs" check box changes
                    // without a reload.
                    bool value = e.Response.BoolValue;

                    (e.Response.Obj as DataRow)["InClound"] = value;
                    break;

                case "SHOW_SAVE":
                    if (e.Response.BoolValue)
                    {
                        MessageBox.Show("Solicitud de descarga agendada", "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Solicitud de descarga iniciada", "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                // Background failures surface only here, with the exception's message and no
                // method prefix.
                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case "FINISH":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Either returns true or throws after moving focus to the editor that is empty or holds
        /// DateTime.MinValue; callers rely on the exception for the message.
        /// </summary>
        private bool FormIsValid()
        {
            try
            {
                if (StartDateEdit.EditValue == null || (DateTime)StartDateEdit.EditValue == DateTime.MinValue)
                {
                    StartDateEdit.Focus();
                    throw new Exception("Debe seleccionar la fecha inicial.");
                }

                if (EndDateEdit.EditValue == null || (DateTime)EndDateEdit.EditValue == DateTime.MinValue)
                {
                    EndDateEdit.Focus();
                    throw new Exception("Debe seleccionar la fecha final.");
                }

                return true;
            }
            catch (Exception ex)
            {
                // Adds a "FormIsValid: " prefix to the inner message, and the caller adds its own
                // in front of that.
                throw new Exception($"FormIsValid: {ex.Message}");
            }
        }

        /// <summary>
        /// Only the two date editors are switched; the search button, the grid and the ribbon
        /// buttons stay enabled during background work.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            StartDateEdit.Enabled = value;
            EndDateEdit.Enabled = value;
        }

        /// <summary>
        /// The parameters hide the StartDate/EndDate properties, so the range is fixed by the
        /// caller at the moment of the call.
        /// </summary>
        private void LoadData(DateTime StartDate, DateTime EndDate)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false,
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Cargando los documentos..."
                });

                // One call covers all of the user's projects for the range; the resulting table
                // carries the column names the grid columns bind to.
                DataTable dt = CLS_DocumentsToImportInBlobStorage_BAL.GetDocumentsGMaestraSAT(projectPermission.Projects, StartDate, EndDate);

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "LOAD_DOCUMENTS",
                    TableValue = dt
                });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = ex.Message,
                });
            }
            finally
            {
                // Runs after success or ERROR alike, so the splash is hidden and the editors are
                // re-enabled even when the query fails.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "HIDE_LOADING",
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true,
                });
            }
        }

        /// <summary>
        /// Queues selected documents for blob export, project by project, and always ends by
        /// reloading the grid so the rows show their new state.
        /// </summary>
        private void CopyDocumentsToImportInBlobStorage(int[] rows)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false,
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Verificando documentos..."
                });

                List<(int ProjectId, string UUUID)> selectedRegisters = new List<(int ProjectId, string UUUID)>();

                foreach (int row in rows)
                {
                    // Group-row handles give a null DataRow and are skipped.
                    DataRow registro = DocumentsGridView.GetDataRow(row);

                    if (registro != null)
                    {
                        bool inBlobs = Convert.ToBoolean(registro["InClound"]);
                        string message = Convert.ToString(registro["Message"]) ?? "";

                        // A row is queued only if it is not in blobs and its message is not "En
                        // espera" in any letter case. For example, InClound 0 with an empty
                        // message is queued, InClound 1 is skipped, and a message of "EN ESPERA"
                        // is skipped.
                        if (!inBlobs && !message.Equals("En espera", StringComparison.CurrentCultureIgnoreCase))
                        {
                            selectedRegisters.Add((Convert.ToInt32(registro["ProjectId"]), Convert.ToString(registro["UUIDSAT"])));
                        }
                    }
                }

                // Returning inside try still runs finally, so a selection with nothing eligible
                // still hides the splash and reloads the grid.
                if (!selectedRegisters.Any())
                {
                    return;
                }

                // Loops over the user's projects, not over the selection, so each project gets a
                // splash update even without rows, and a row whose ProjectId matches no project is
                // never queued.
                foreach (Project iProject in projectPermission.Projects)
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "SHOW_LOADING",
                        MssgGral = "Espere un momento",
                        MssgDet = $"{iProject.Name}: Verificando documentos..."
                    });

                    var registersPorProjecto = selectedRegisters.FindAll(x => x.ProjectId == iProject.Id);

                    if (registersPorProjecto != null && registersPorProjecto.Count > 0)
                    {
                        var projectUuids = new List<string>();
                        registersPorProjecto.ForEach(x => projectUuids.Add(x.UUUID));

                        var bal = new CLS_DocumentsToImportInBlobStorage_BAL(iProject.EbookConnectionString);
                        // The UUID list returned here replaces the project's list, and the copy
                        // below runs only if that result is not empty.
                        projectUuids = bal.DeleteExistingUUIDS(projectUuids);

                        if (projectUuids.Any())
                        {
                            CallBack.FireEvent(new CLS_BackgroundResponseInfo
                            {
                                StepCustom = "SHOW_LOADING",
                                MssgGral = "Espere un momento",
                                MssgDet = $"{iProject.Name}: Migrando documentos a exportar...."
                            });

                            bal.CopyDocumentsToImportInBlobStorage(projectUuids);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = ex.Message,
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "HIDE_LOADING",
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true,
                });

                // LoadData fires its own disable, splash and enable steps on this same thread,
                // using the form's current StartDate/EndDate properties.
                LoadData(StartDate, EndDate);
            }
        }

        /// <summary>
        /// Asks blob storage whether each eligible selected document exists and pushes each answer
        /// back to its grid row through UPDATE_STATUS.
        /// </summary>
        private void VerifyInClound(int[] rows)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = false,
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Verificando documentos..."
                });

                List<DataRow> rowsList = new List<DataRow>();

                foreach (int row in rows)
                {
                    DataRow registro = DocumentsGridView.GetDataRow(row);

                    if (registro != null)
                    {
                        var inBlobs = Convert.ToBoolean(registro["InClound"]);
                        var message = Convert.ToString(registro["Message"]) ?? "";

                        // Eligible rows are those already flagged in blobs or carrying any
                        // message, except "En espera". For example, InClound 0 with an empty
                        // message is skipped, InClound 1 with an empty message is checked, and
                        // InClound 0 with "Error" is checked.
                        if (inBlobs || message != "")
                        {
                            if (!message.Equals("En espera", StringComparison.CurrentCultureIgnoreCase))
                            {
                                rowsList.Add(registro);
                            }
                        }
                    }
                }

                // Groups on the boxed ProjectId value; object equality puts equal ints in the same
                // group.
                var groupedByProject = rowsList.GroupBy(x => x["ProjectId"]);

                foreach (var group in groupedByProject)
                {
                    // The unboxing cast succeeds only if the column holds Int32 values. Otherwise
                    // the outer catch reports ERROR and the remaining groups are not checked.
                    int projectId = (int)group.Key;
                    Project project = projectPermission.Projects.Find(x => x.Id.Equals(projectId));

                    // Rows whose project is not found are left with their current flag and get no
                    // UPDATE_STATUS.
                    if (project != null)
                    {
                        foreach (DataRow groupRow in group)
                        {
                            // Starts as false, and every failure path (conversion, construction or
                            // the blob lookup) leaves it false, so a failed check still unchecks
                            // the row through the finally below.
                            bool value = false;

                            try
                            {
                                var uuidsat = Convert.ToString(groupRow["UUIDSAT"]) ?? "";
                                var docNum = Convert.ToInt32(groupRow["NUM_DOC"]);

                                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                                {
                                    StepCustom = "SHOW_LOADING",
                                    MssgGral = "Espere un momento",
                                    MssgDet = $"{project.Name}: Validando documento ({uuidsat}.xml)..."
                                });

                                // A new business object is built for each row, bound to the
                                // project's connection string and id.
                                CLS_DocumentsToImportInBlobStorage_BAL bal =
                                    new CLS_DocumentsToImportInBlobStorage_BAL(project.EbookConnectionString, project.Id);

                                try
                                {
                                    value = bal.FileExistsInBlobs(docNum, uuidsat);
                                }
                                catch (Exception)
                                { }
                            }
                            catch (Exception)
                            {
                                value = false;
                            }
                            finally
                            {
                                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                                {
                                    StepCustom = "UPDATE_STATUS",
                                    BoolValue = value,
                                    Obj = groupRow
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = ex.Message,
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "HIDE_LOADING",
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ENABLEDCTRS",
                    BoolValue = true,
                });
            }
        }

        #region Inicializa validación

        /// <summary>
        /// Inicializa el BAL y los eventos del XtraForm
        /// </summary>
        private void InitializeValidations()
        {
            // Must run before any load, because it fills projectPermission; on a failed connection
            // check it requests Close and returns without throwing.
            try
            {
                IsCentral = Funciones.IsCentral(string.Empty);
                // A central installation uses the default permission source, and any other uses
                // the central connection source.
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.CentralConnection);

                #region Valida la consitencia de los datos

                string consistencyMsg = string.Empty;
                string versionMsg = string.Empty;
                // Looks up the projects and configuration for the logged-in user's initials; the
                // configuration drives the connection check and the central connection string.
                projectPermission = permission.GetByUserInitials(NASA.PROCNASA.GLOBAL.gUsuario.Iniciales);

                var config = projectPermission.ProjectConfig;

                if (IsCentral)
                {
                    // A central installation checks the system connection with all three flags
                    // set; any other uses the flags and central connection string from its project
                    // configuration.
                    consistencyMsg = Funciones.VerifyConnection(true, true, true, NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString);
                }
                else
                {
                    consistencyMsg = Funciones.VerifyConnection(config.IsCentral, config.Monitored, config.HasSatProcess, config.CentralConnectionString);
                }

                // A non-empty message means the check failed. The form is asked to close and the
                // rest of validation is skipped, but Load still goes on to create the callback and
                // the splash.
                if (!string.IsNullOrWhiteSpace(consistencyMsg))
                {
                    MessageBox.Show(consistencyMsg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                CentralConnectionString = IsCentral ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString :
                        projectPermission.ProjectConfig.CentralConnectionString;

                if (IsCentral)
                {
                    versionMsg = string.Empty;
                }
                else
                {
                    // The version check runs only for a non-central install whose permission
                    // source is the ABCP type; its message is informational and the form stays
                    // open.
                    versionMsg = permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(projectPermission) : string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(versionMsg))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(versionMsg, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Wraps any failure with an "InitializeValidations : " prefix for the Load
                // handler's message box.
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }

        /// <summary>
        /// Liberador de recursos
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup. The grid is grouped by its first sort column, ProjectName (GroupCount
        /// 1), uses check-box multi-select including group rows, and is read-only. The "En blobs"
        /// check editor maps 1 and 0 to checked and unchecked. Each column's FieldName (NUM_DOC,
        /// ProjectName, FechaFacturacionSAT, UUIDSAT, ConnectionType, InClound, ProjectId, Message)
        /// must match a column of the loaded table, because the handlers read those same names from
        /// DataRows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP190010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.VerifyInCloundButton = new DevExpress.XtraBars.BarButtonItem();
            this.ShowXmlButton = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ShowDocumentsToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.DocumentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.DocumentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InCloundRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.EndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowDocumentsToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InCloundRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportButton,
            this.VerifyInCloundButton,
            this.ShowXmlButton});
            this.RibbonControl.MaxItemId = 13;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(800, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(800, 287);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Inicio";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.ExportButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.VerifyInCloundButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowXmlButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // ExportButton
            // 
            this.ExportButton.Caption = "Enviar a blobs";
            this.ExportButton.Id = 10;
            this.ExportButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ExportButton.ImageOptions.SvgImage")));
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportButton_ItemClick);
            // 
            // VerifyInCloundButton
            // 
            this.VerifyInCloundButton.Caption = "Verificar en la nube";
            this.VerifyInCloundButton.Id = 11;
            this.VerifyInCloundButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("VerifyInCloundButton.ImageOptions.SvgImage")));
            this.VerifyInCloundButton.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.VerifyInCloundButton.Name = "VerifyInCloundButton";
            this.VerifyInCloundButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerifyInCloundButton_ItemClick);
            // 
            // ShowXmlButton
            // 
            this.ShowXmlButton.Caption = "Ver XML";
            this.ShowXmlButton.Id = 12;
            this.ShowXmlButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ShowXmlButton.ImageOptions.SvgImage")));
            this.ShowXmlButton.Name = "ShowXmlButton";
            this.ShowXmlButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowXmlButton_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ShowDocumentsToggleSwitch);
            this.layoutControl1.Controls.Add(this.DocumentsGridControl);
            this.layoutControl1.Controls.Add(this.StartDateEdit);
            this.layoutControl1.Controls.Add(this.SearchSimpleButton);
            this.layoutControl1.Controls.Add(this.EndDateEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 287);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ShowDocumentsToggleSwitch
            // 
            this.ShowDocumentsToggleSwitch.Location = new System.Drawing.Point(12, 12);
            this.ShowDocumentsToggleSwitch.Name = "ShowDocumentsToggleSwitch";
            this.ShowDocumentsToggleSwitch.Properties.AllowThumbAnimation = false;
            this.ShowDocumentsToggleSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ShowDocumentsToggleSwitch.Properties.OffText = "Todos los documentos";
            this.ShowDocumentsToggleSwitch.Properties.OnText = "Documentos sin exportar";
            this.ShowDocumentsToggleSwitch.Size = new System.Drawing.Size(193, 24);
            this.ShowDocumentsToggleSwitch.StyleController = this.layoutControl1;
            this.ShowDocumentsToggleSwitch.TabIndex = 6;
            this.ShowDocumentsToggleSwitch.Toggled += new System.EventHandler(this.ShowDocumentsToggleSwitch_Toggled);
            // 
            // DocumentsGridControl
            // 
            this.DocumentsGridControl.Location = new System.Drawing.Point(12, 40);
            this.DocumentsGridControl.MainView = this.DocumentsGridView;
            this.DocumentsGridControl.MenuManager = this.RibbonControl;
            this.DocumentsGridControl.Name = "DocumentsGridControl";
            this.DocumentsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.InCloundRepositoryItemCheckEdit});
            this.DocumentsGridControl.Size = new System.Drawing.Size(776, 235);
            this.DocumentsGridControl.TabIndex = 4;
            this.DocumentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DocumentsGridView});
            // 
            // DocumentsGridView
            // 
            this.DocumentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn7,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn8});
            this.DocumentsGridView.GridControl = this.DocumentsGridControl;
            this.DocumentsGridView.GroupCount = 1;
            this.DocumentsGridView.Name = "DocumentsGridView";
            this.DocumentsGridView.OptionsBehavior.Editable = false;
            this.DocumentsGridView.OptionsMenu.ShowSummaryItemMode = DevExpress.Utils.DefaultBoolean.True;
            this.DocumentsGridView.OptionsSelection.MultiSelect = true;
            this.DocumentsGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.DocumentsGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.DocumentsGridView.OptionsView.ShowFooter = true;
            this.DocumentsGridView.OptionsView.ShowGroupPanel = false;
            this.DocumentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn7, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.DocumentsGridView.ColumnFilterChanged += new System.EventHandler(this.DocumentsGridView_ColumnFilterChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "NUM_DOC";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Empresa";
            this.gridColumn7.FieldName = "ProjectName";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fecha facturación";
            this.gridColumn3.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "FechaFacturacionSAT";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 127;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "UUID";
            this.gridColumn2.FieldName = "UUIDSAT";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "UUIDSAT", "Total de documentos: {0}")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 159;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Conexión";
            this.gridColumn4.FieldName = "ConnectionType";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "En blobs";
            this.gridColumn5.ColumnEdit = this.InCloundRepositoryItemCheckEdit;
            this.gridColumn5.FieldName = "InClound";
            this.gridColumn5.MaxWidth = 63;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 63;
            // 
            // InCloundRepositoryItemCheckEdit
            // 
            this.InCloundRepositoryItemCheckEdit.AutoHeight = false;
            this.InCloundRepositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.InCloundRepositoryItemCheckEdit.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.InCloundRepositoryItemCheckEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InCloundRepositoryItemCheckEdit.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("InCloundRepositoryItemCheckEdit.ImageOptions.ImageChecked")));
            this.InCloundRepositoryItemCheckEdit.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("InCloundRepositoryItemCheckEdit.ImageOptions.SvgImageChecked")));
            this.InCloundRepositoryItemCheckEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.InCloundRepositoryItemCheckEdit.ImageOptions.SvgImageUnchecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("InCloundRepositoryItemCheckEdit.ImageOptions.SvgImageUnchecked")));
            this.InCloundRepositoryItemCheckEdit.Name = "InCloundRepositoryItemCheckEdit";
            this.InCloundRepositoryItemCheckEdit.ValueChecked = 1;
            this.InCloundRepositoryItemCheckEdit.ValueUnchecked = 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ProjectId";
            this.gridColumn6.FieldName = "ProjectId";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Información";
            this.gridColumn8.FieldName = "Message";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 313;
            // 
            // StartDateEdit
            // 
            this.StartDateEdit.EditValue = null;
            this.StartDateEdit.Location = new System.Drawing.Point(269, 12);
            this.StartDateEdit.Name = "StartDateEdit";
            this.StartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDateEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.StartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDateEdit.Size = new System.Drawing.Size(105, 20);
            this.StartDateEdit.StyleController = this.layoutControl1;
            this.StartDateEdit.TabIndex = 3;
            // 
            // SearchSimpleButton
            // 
            this.SearchSimpleButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SearchSimpleButton.ImageOptions.SvgImage")));
            this.SearchSimpleButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.SearchSimpleButton.Location = new System.Drawing.Point(548, 12);
            this.SearchSimpleButton.Name = "SearchSimpleButton";
            this.SearchSimpleButton.Size = new System.Drawing.Size(60, 22);
            this.SearchSimpleButton.StyleController = this.layoutControl1;
            this.SearchSimpleButton.TabIndex = 5;
            this.SearchSimpleButton.Text = "Buscar";
            this.SearchSimpleButton.Click += new System.EventHandler(this.SearchSimpleButton_Click);
            // 
            // EndDateEdit
            // 
            this.EndDateEdit.EditValue = null;
            this.EndDateEdit.Location = new System.Drawing.Point(438, 12);
            this.EndDateEdit.Name = "EndDateEdit";
            this.EndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDateEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.EndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDateEdit.Size = new System.Drawing.Size(106, 20);
            this.EndDateEdit.StyleController = this.layoutControl1;
            this.EndDateEdit.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 287);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.StartDateEdit;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "Fecha inicial";
            this.layoutControlItem2.Location = new System.Drawing.Point(197, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(169, 28);
            this.layoutControlItem2.Text = "Fecha inicial";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SearchSimpleButton;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(536, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(64, 28);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.EndDateEdit;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Fecha final";
            this.layoutControlItem3.Location = new System.Drawing.Point(366, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(170, 28);
            this.layoutControlItem3.Text = "Fecha final";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DocumentsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 239);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(600, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(180, 28);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ShowDocumentsToggleSwitch;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xSPP190010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP190010.IconOptions.Icon")));
            this.Name = "xSPP190010";
            this.Text = "Visor de documentos";
            this.Load += new System.EventHandler(this.xSPP190010_Load);
            this.Shown += new System.EventHandler(this.xSPP190010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowDocumentsToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InCloundRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Lists the customers in a read-only, multi-select grid and offers ribbon actions that work on the
 * selected rows. The constructor attaches this form to a customer observable and loads the grid;
 * update() reloads it, and the same observable is passed to xSPC920010 when setting a volume.
 * Cells holding the configured or calculated averages are painted green depending on each row's
 * TipoPromedio. The two calculate buttons go row by row: each checks that the three months before
 * the current one have closed global closings, then asks CLS_Customers for the issued or received
 * daily average, and all failures are gathered into one warning.
 */
#region Using Directives


using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.WinForms;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.EntityObjects.Customers;
using SATProcessCore.EntityObjects.SATProcess;
using SATProcessWinForm.Clasess.Customers;
using SATProcessWinForm.Clasess.Customers.interfaces;
using SATProcessWinForm.Clasess.Helpers.Alerts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace SATProcessWinForm.Forms.Volumenes
{
  public partial class xSPC900010 : eBookGeneralRibbonForm, IObserverCustomers
  {
    #region Private methods

    /// <summary>
    /// This form is attached to this observable as an observer, and its update() reloads the grid;
    /// the instance is also handed to xSPC920010.
    /// </summary>
    private CusomerObservable customerObservable;
    private CLS_Customers customers;
    private CLS_GlobalClosings_BAL globalClosingsBAL;

    /// <summary>
    /// Uses Show when frm has an MdiParent and ShowDialog otherwise; the using block disposes frm
    /// when this method returns, in either branch.
    /// </summary>
    private void performForm(Form frm)
    {
      using (frm)
      {
        if (frm.MdiParent != null)
        {
          frm.Show();
          return;
        }

        frm.ShowDialog();
      }
    }

    /// <summary>
    /// Builds a new CLS_Customer_Info for each selected row by reading cells by field name, so
    /// these names must match the grid's FieldName values and the bound properties. Convert maps a
    /// null cell to 0 or an empty string instead of throwing.
    /// </summary>
    private List<ICustomerWithAverage> getCustomersSelected(GridView customersList)
    {
      int[] rows = customersList.GetSelectedRows();

      List<ICustomerWithAverage> customersListSelected = new List<ICustomerWithAverage>();

      foreach (var row in rows)
      {
        int id = Convert.ToInt32(customersList.GetRowCellValue(row, "Id"));
        int projectId = Convert.ToInt32(customersList.GetRowCellValue(row, "ProjectId"));
        string rfc = Convert.ToString(customersList.GetRowCellValue(row, "Rfc"));
        string nombre = Convert.ToString(customersList.GetRowCellValue(row, "Nombre"));
        // ProjectId and TipoPromedio are hidden columns, but GetRowCellValue still reads them from
        // the bound row.
        int tipoPromedio = Convert.ToInt32(customersList.GetRowCellValue(row, "TipoPromedio"));
        double promedioVolumenFacturadoEmitido = Convert.ToDouble(customersList.GetRowCellValue(row, "PromedioConfiguradoEmitido"));
        double promedioCalculadoVolumenFacturadoEmitido = Convert.ToDouble(customersList.GetRowCellValue(row, "PromedioCalculadoEmitido"));

        double promedioVolumenFacturadoRecibido = Convert.ToDouble(customersList.GetRowCellValue(row, "PromedioConfiguradoRecibido"));
        double promedioCalculadoVolumenFacturadoRecibido = Convert.ToDouble(customersList.GetRowCellValue(row, "PromedioCalculadoRecibido"));


        CLS_Customer_Info customer = new CLS_Customer_Info
        {
          Id = id,
          Rfc = rfc,
          ProjectId = projectId,
          Nombre = nombre,
          PromedioConfiguradoEmitido = promedioVolumenFacturadoEmitido,
          PromedioCalculadoEmitido = promedioCalculadoVolumenFacturadoEmitido,
          PromedioConfiguradoRecibido = promedioVolumenFacturadoRecibido,
          PromedioCalculadoRecibido = promedioCalculadoVolumenFacturadoRecibido,
          TipoPromedio = tipoPromedio
        };

        customersListSelected.Add(customer);
      }

      return customersListSelected;
    }


    #endregion

    #region Public Constructors and Destructors

    /// <summary>
    /// InitializeComponent must run before addCustomerToDatasource, because the grid and view it
    /// writes to are created there.
    /// </summary>
    public xSPC900010()
    {
      InitializeComponent();

      customerObservable = new CusomerObservable();
      customerObservable.attach(this);

      customers = new CLS_Customers();
      globalClosingsBAL = new CLS_GlobalClosings_BAL("");

      addCustomerToDatasource();
    }

    private void xSPC900010_Load(object sender, EventArgs e)
    {
      FormNameBarStaticItem.Caption = this.Name;
    }


    #endregion

    private void setVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try
      {
        // Does nothing if the focused view is not a GridView, since selection is read through the
        // GridView API.
        if (!(ListaEmpresasGridControl.FocusedView is GridView customersList))
          return;

        if (customersList.SelectedRowsCount == 0)
        {
          Alerts.Warning("Debe seleccionar una o más empresas");
          return;
        }

        // The dialog receives a snapshot of the selected rows together with the shared observable.
        xSPC920010 xSPC920010_ = new xSPC920010(getCustomersSelected(customersList), customerObservable);

        performForm(xSPC920010_);
      }
      catch (Exception ex)
      {
        Alerts.Error(ex.Message);
      }
    }

    public void update()
    {
      addCustomerToDatasource();
    }



    /// <summary>
    /// Binds the result of customers.find() as an object array and hooks the cell painting handler;
    /// this runs from the constructor and again from each update().
    /// </summary>
    public void addCustomerToDatasource()
    {
      Object[] customers_ = customers.find().Cast<Object>().ToArray();
      ListaEmpresasGridControl.DataSource = customers_;
      ListaEmpresasGridView.CustomDrawCell += new RowCellCustomDrawEventHandler(ListaEmpresa_CustomDrawCell);
    }

    /// <summary>
    /// Paints a cell green with white text only when its value is non-zero and it matches the row's
    /// TipoPromedio: type 2 highlights the configured columns and type 1 the calculated ones. For
    /// example, TipoPromedio 1 with PromedioCalculadoEmitido 12.5 turns that cell green and leaves
    /// the configured cells unchanged.
    /// </summary>
    private void ListaEmpresa_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      GridView view = sender as GridView;

      int tipoPromedio = int.Parse(view.GetRowCellValue(e.RowHandle, "TipoPromedio").ToString());



      if (e.Column.FieldName == "PromedioConfiguradoEmitido")
      {
        double promedioVolumenFacturado = double.Parse(view.GetRowCellValue(e.RowHandle, "PromedioConfiguradoEmitido").ToString());
        if (tipoPromedio == 2 && promedioVolumenFacturado != 0)
        {
          e.Appearance.BackColor = Color.Green;
          e.Appearance.ForeColor = Color.White;
        }
      }
      if (e.Column.FieldName == "PromedioConfiguradoRecibido")
      {
        double promedioVolumenFacturado = double.Parse(view.GetRowCellValue(e.RowHandle, "PromedioConfiguradoRecibido").ToString());
        if (tipoPromedio == 2 && promedioVolumenFacturado != 0)
        {
          e.Appearance.BackColor = Color.Green;
          e.Appearance.ForeColor = Color.White;
        }
      }

      if (e.Column.FieldName == "PromedioCalculadoEmitido")
      {
        double promedioVolumenFacturado = double.Parse(view.GetRowCellValue(e.RowHandle, "PromedioCalculadoEmitido").ToString());
        if (tipoPromedio == 1 && promedioVolumenFacturado != 0)
        {
          e.Appearance.BackColor = Color.Green;
          e.Appearance.ForeColor = Color.White;
        }
      }

      if (e.Column.FieldName == "PromedioCalculadoRecibido")
      {
        double promedioVolumenFacturado = double.Parse(view.GetRowCellValue(e.RowHandle, "PromedioCalculadoRecibido").ToString());
        if (tipoPromedio == 1 && promedioVolumenFacturado != 0)
        {
          e.Appearance.BackColor = Color.Green;
          e.Appearance.ForeColor = Color.White;
        }
      }
    }

    /// <summary>
    /// issued selects the issued (true) or received (false) daily average for every selected row.
    /// </summary>
    private void CalculateAverage(bool issued)
    {
      try
      {
        if (!(ListaEmpresasGridControl.FocusedView is GridView customersList))
          return;

        if (customersList.SelectedRowsCount == 0)
        {
          Alerts.Warning("Debe seleccionar una o más empresas");
          return;
        }

        int[] rows = customersList.GetSelectedRows();
        string errorOrSuccessMessage = String.Empty;
        foreach (var row in rows)
        {
          int projectId = Convert.ToInt32(customersList.GetRowCellValue(row, "ProjectId"));
          string name = Convert.ToString(customersList.GetRowCellValue(row, "Nombre"));
          string rfc = Convert.ToString(customersList.GetRowCellValue(row, "Rfc"));

          string result = CalculateInvoiceVolume(projectId, name, rfc, issued);
          // Any result other than "OK" is appended as is, with no separator, so several failures
          // run together in one warning.
          if (result != "OK")
            errorOrSuccessMessage += result;
        }

        if (errorOrSuccessMessage == String.Empty)
        {
          Alerts.Successful("El cálculo finalizó satisfactoriamente");
          return;
        }
        Alerts.Warning(errorOrSuccessMessage);
      }
      catch (Exception ex)
      {
        Alerts.Error(ex.Message);
      }
    }

    /// <summary>
    /// Computes the window from today. endDate is one second before the first of the current month,
    /// and initDate is the first day two months earlier; if today is in month 5, months 2, 3 and 4
    /// are checked.
    /// </summary>
    private string CalculateInvoiceVolume(int projectId, string companyName, string companyRfc, bool issued)
    {
      int numberOfClosingMonths = 3;
      DateTime today = DateTime.Today;
      DateTime endDate = new DateTime(today.Year, today.Month, 1, 0, 0, 0).AddSeconds(-1);
      DateTime initDate = endDate.AddMonths(-numberOfClosingMonths + 1);
      initDate = new DateTime(initDate.Year, initDate.Month, 1, 0, 0, 0);
      DateTime date = new DateTime(initDate.Year, initDate.Month, 1, 0, 0, 0);
      List<CLS_GlobalClosings_Info> globalClosings = new List<CLS_GlobalClosings_Info>();

      for (int i = 0; i < numberOfClosingMonths; i++)
      {
        date = initDate.AddMonths(i);

        // A closing is kept only when the BAL returns one for that year, month and project and it
        // is not already in the list.
        if (globalClosings.Find(x => x.ClosedYear == date.Year && x.ClosedMonth == date.Month && x.ProjectID == projectId) is null)
        {
          CLS_GlobalClosings_Info globalClosing = globalClosingsBAL?.GetEntityObjectByYearMonthAndProjectID(date.Year, date.Month, projectId);

          if (globalClosing != null)
          {
            globalClosings.Add(globalClosing);
          }
        }
      }

      // The calculation runs only when all three months have a record and every record has
      // IsClosed; otherwise control falls through to the message that reports how many months are
      // closed.
      if (globalClosings.Any() && globalClosings.Count == numberOfClosingMonths)
      {
        if (globalClosings.Count == globalClosings.Count(x => x.IsClosed))
        {
          try
          {
            if (issued)
            {
              // The customer call's return value becomes this method's result, and
              // CalculateAverage treats anything but "OK" as an error text.
              return customers?.dayliaverageVolumenIssued(projectId);
            }
            return customers?.dailyAverageVolumeReceived(projectId);
          }
          catch (Exception ex)
          {
            // An exception from the calculation is returned as text prefixed with RFC and name, so
            // the remaining selected rows are still processed.
            return "[" + companyRfc + " - " + companyName + "]: " + ex.Message;
          }
        }
      }

      return $"No se pudo realizar el cálculo en [{companyRfc} - {companyName}], ya que tiene {globalClosings.Count(x => x.IsClosed)} meses cerrados";
    }

    /// <summary>
    /// Calculates the issued average for the selected rows.
    /// </summary>
    private void btnVolumenEmitido_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CalculateAverage(true);
    }

    /// <summary>
    /// Calculates the received average for the selected rows.
    /// </summary>
    private void btnVolumenRecibido_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CalculateAverage(false);
    }
  }
}

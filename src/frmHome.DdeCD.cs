/*
 * Fetches one decimal figure for a date range on a background thread, then shows it in lblDdeCD.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using MySql.Data.MySqlClient;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Oracle.ManagedDataAccess.Client;
using DevExpress.XtraGrid.Views.Layout;

namespace DashBoard
{
    public partial class frmHome : XtraForm
    {
        private async void CarregarDdeCDAssync(DateTime dataInicio, DateTime dataFim)
        {
            // Task.Run keeps the blocking database call off the UI thread, and the await resumes
            // on the form's context so the label can be set.
            decimal? ddecd = await Task.Run(() => CarregarDdeCDDoBanco(dataInicio, dataFim));
            // A null result shows "N/A".
            lblDdeCD.Text = ddecd?.ToString() ?? "N/A";
        }
    }
}

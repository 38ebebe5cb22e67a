/*
 * Lets users on the cloud or with the export module query employee movements for a date range into
 * a grid and write them out as a downloadable CSV. Consult stores the chosen dates back into the
 * employee's filter settings, takes the tree's selected employee ids and fills _finalresult22 from
 * the database. Postbacks and callbacks rebind the grid from that table when it is set. Create
 * file requires rows in the table, writes a two-column CSV with a unique name to the downloads
 * folder, and opens it in a new window through a startup script.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class ExportMovementsCsv : BasePageExtended
{
    #region PAGE EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        // Access depends on the cloud flag or the licence's export module. The null-conditionals
        // make a missing logic or licence object count as false.
        if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
            return;

        loadLanguageResources();
        // Cleared on every request; only loadData, run during Consult, fills it.
        listEmployees = "";

        if (!IsCallback && !IsPostBack)
        {
            // The pickers are restored from the employee's saved filter dates, which Consult
            // overwrites.
            ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            // The audit text is written in four languages, each formatting that language's
            // ViewPage template with the page name in the same language.
            var description = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ExportMovementsCsv", "PT"));
            var descriptionEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ExportMovementsCsv", "EN"));
            var descriptionFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ExportMovementsCsv", "FR"));
            var descriptionES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ExportMovementsCsv", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859",
                description, descriptionEN, descriptionFR, descriptionES, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

            LoadInitialData();


        }
        else
        {
            // Grid callbacks need a data source on every request, so the last query result is
            // rebound when one exists.
            if (_finalresult22 != null)
            {
                ASPxGridView1.DataSource = _finalresult22;
                ASPxGridView1.DataBind();
            }
        }
    }

    #endregion

    #region FOMRAT AND FILL

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.ImportExport, Resx.Movements);
        SetActiveMenuItems("ParentImportExport", "ExportMovementsCsv");

        // Permissões do grid
        ConfigureGridResources(ASPxGridView1);

        // Labels
        PageHeaderLabel.Text = Resx.Movements;
        ASPxLabel1.Text = Resx.EndDate + ":";
        ASPxLabel5.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.Employees + ":";
        ButtonImport.Text = Resx.Consult;

        ButtonCreate.Text = Resx.CreateFile;
    }

    private void LoadInitialData()
    {
        BuildFinalTable();
    }

    private void BuildFinalTable()
    {
        // An empty placeholder table. Consult replaces it with the query result.
        _finalresult22 = new DataTable();
    }

    #endregion

    #region BUTTONS
    //import datatable
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // ASPxDateEdit1 is the start and ASPxDateEdit2 the end, so equal dates pass.
        if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;

        }

        // Saved so the next first load of this page starts from these dates.
        TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
        TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

        BuildFinalTable();
        loadData();

        // The end bound runs through the whole end day: day D at midnight plus one day minus one
        // second gives D at 23:59:59.
        _finalresult22 = TimeTrackLogic.Logic.DbMethods.GetEmployeesMovimentsFromInterval(listEmployees
            , ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

        // An empty result still gets bound below, which clears any earlier rows from the grid.
        if (_finalresult22.Rows.Count == 0)
        {
            ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
        }

        ASPxGridView1.DataSource = _finalresult22;
        ASPxGridView1.DataBind();

    }

    private void loadData()
    {
        listEmployees = SelectionTree.GetSelectedIdEmployeesList();

    }

    protected void ButtonCreate_Click(object sender, EventArgs e)
    {

        if (_finalresult22.Rows.Count == 0)
        {
            ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
            return;
        }

        BuildConfFile1();

    }

    private void BuildConfFile1()
    {
        try
        {
            // The name has minute precision plus a unique suffix, so each export gets its own
            // file.
            var dateText = DateTime.Now.ToString("yyyy-MM-dd_HHmm") + "_" + Guid.NewGuid().ToString("N") + ".csv";
            Shared.Log.Debug("FileName: " + dateText);
            // DownloadsPath is the folder on disk, and DownloadsUrl below is its web base. Both
            // get the same file name, so they have to refer to the same folder.
            var confPath = Path.Combine(TimeTrackLogic.DownloadsPath, dateText);

            // CreateText creates the file, or overwrites it if it already exists.
            StreamWriter sw = File.CreateText(confPath);
            try
            {
                // Write in the file
                string l = "ID_User,DataMov";

                // Each row must have "number" and "date" columns. The date is written with
                // millisecond precision.
                foreach (DataRow row in _finalresult22.Rows)
                {
                                        // For number 17 this writes "17","<yyyy-MM-dd
                                        // HH:mm:ss.fff>": one quoted field for each column of
                                        // the header.
                                        l += $"\n\"{row["number"]}\",\"{row["date"]:yyyy-MM-dd HH:mm:ss.fff}\"";
                                    }

                // Ends the last record with a newline.
                l += "\n";

                // Write the containt in the file
                sw.Write(l);

                // info da transferencia
                FileInfo fileTransfer = new FileInfo(confPath);

                // verifica se o ficheiro foi gerado e abre-o numa nova janela
                if (fileTransfer.Exists)
                {
                    var filePath = TimeTrackLogic.DownloadsUrl + fileTransfer.Name;
                    // The file is opened in a new tab from client script once the response has
                    // loaded.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow",
                        $"window.open('{filePath}','_blank');", true);
                }

                ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
            }
            catch (Exception e)
            {
                // Logs the failure and alerts the user. The writer is still closed after this
                // block.
                Shared.Log.Error("BuildConfFile1", e);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }

            //finish writing in the csv
            if (sw != null)
                sw.Close();
        }
        catch (Exception exc)
        {
            // Reached when building the path or creating the file fails, before any writer exists.
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            Shared.Log.Error("", exc);
        }
    }

    #endregion
}

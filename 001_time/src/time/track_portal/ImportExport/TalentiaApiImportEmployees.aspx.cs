/*
 * Lets a user pull employee records from a Talentia web service and then create or update matching
 * local employees. Consulting (ButtonImport_Click) builds a fresh session DataTable and fills it
 * through GetDataFromUManAsync with one row per person that has company relationships. It then
 * binds that table to the grid. Page_Load rebinds the same session table on later postbacks and
 * callbacks so the grid keeps its rows. Creating (ButtonCreate_Click) reads the session table by
 * column name, so it only has data after a consult in the same session.
 */
using DevExpress.Web;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI;
using time.track.framework.Helpers;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    public partial class TalentiaApiImportEmployees : BasePageExtended
    {
        /// <summary>
        /// Kept in session state so the rows fetched by one request survive into the rebinding and
        /// import requests that follow; it is null until the first consult.
        /// </summary>
        public DataTable TalentiaApiImportEmployeesList
        {
            get
            {
                return GetSessionValue<DataTable>("TalentiaApiImportEmployeesList");
            }
            set
            {
                SetSessionValue("TalentiaApiImportEmployeesList", value);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The page stops here when ValidateUserAccess returns false; its second argument is
            // true on cloud installs or when the licence enables the export module.
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
                return;

            loadLanguageResources();

            // Only a plain first request writes the audit entry, which carries the page title in
            // four languages.
            if (!IsCallback && !IsPostBack)
            {
                var title = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TalentiaApiImportEmployees", "PT"));
                var titleEn = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TalentiaApiImportEmployees", "EN"));
                var titleFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TalentiaApiImportEmployees", "FR"));
                var titleSp = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TalentiaApiImportEmployees", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", title, titleEn, titleFr, titleSp, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
            }
            else
            {
                // Postbacks and callbacks such as grid paging or sorting rebind from the session
                // table, because the DevExpress grid needs its data source on every request that
                // renders it.
                if (TalentiaApiImportEmployeesList != null)
                {
                    ASPxGridView1.DataSource = TalentiaApiImportEmployeesList;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Runs on every request, not only the first. ButtonImport is captioned as a consult, which
        /// only fetches, and ButtonCreate as an import, which writes employees.
        /// </summary>
        private void loadLanguageResources()
        {
            //Update BreadCrumb
            UpdateBreadcrumbText(Resx.ImportExport, "uMan");
            SetActiveMenuItems("ParentImportExport", "uManImport");

            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.Import;

            ConfigureGridResources(ASPxGridView1);
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Task.Run moves the async fetch off the request's synchronization context, so Wait
            // can block without deadlocking. The grid is bound only after all rows have been
            // added. Each consult starts a new list, with the columns the grid and
            // ButtonCreate_Click read.
            TalentiaApiImportEmployeesList = new DataTable { Columns = { "id", { "number", typeof(int) }, "name", "gender",
                { "birthdate", typeof(DateTime) }, { "admissionDate", typeof(DateTime) }, { "lastDate", typeof(DateTime) } } };
            Task.Run(() => GetDataFromUManAsync()).Wait();
            ASPxGridView1.DataSource = TalentiaApiImportEmployeesList;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Reads the connection fields from the page's text boxes, fetches all employees as JSON
        /// and appends rows to the session table instead of returning them.
        /// </summary>
        private async Task GetDataFromUManAsync()
        {
            // With any field empty the method returns before fetching. The freshly created table
            // stays empty, so the grid binds with no rows.
            if(string.IsNullOrEmpty(ASPxTextBoxWS.Text) || string.IsNullOrEmpty(ASPxTextBoxLogin.Text) || string.IsNullOrEmpty(ASPxTextBoxPassword.Text))
            {
                ShowAlertBox(Resx.YouMustFillAllFieldsWithValidValues, "Error");
                return;
            }

            // The setting is static, so it also applies to every later outgoing connection in the
            // application domain.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            TalentiaApi talentiaApi = new TalentiaApi(TimeTrackLogic.Logic, ASPxTextBoxWS.Text, ASPxTextBoxLogin.Text, ASPxTextBoxPassword.Text);
            talentiaApi.Token = "";
            TalentiaApi.Root data = JsonConvert.DeserializeObject<TalentiaApi.Root>(await talentiaApi.GetEmployees());
            foreach (var emp in data.data.PERSON)
            {
                // Both dates start at 2000-01-01, so an earlier relationship date never replaces
                // the running maximum. For example, admissions of 2015-03-01 and 2019-06-10 give
                // 2019-06-10. A relationship with no inactivation date is still running, so the
                // person's last date stays empty.
                DateTime? dateLastDate = new DateTime(2000, 01, 01);
                DateTime? dateAdminDate = new DateTime(2000, 01, 01);
                // A person with no company relationships gets no row at all, so that person can
                // never be imported.
                if (emp._COMPANYRELATIONSHIP != null)
                {
                    foreach (var rel in emp._COMPANYRELATIONSHIP)
                    {
                        // Once an open relationship has set the running value to null, a later
                        // dated relationship cannot replace it, because comparing a date with null
                        // is false.
                        if (rel.DataDeInativacao == null || rel.DataDeInativacao > dateLastDate)
                            dateLastDate = rel.DataDeInativacao;
                        if (rel.DataDeAdimissao > dateAdminDate)
                            dateAdminDate = rel.DataDeAdimissao;
                    }
                    // Rows.Add is positional, so this order must match the session table's
                    // columns. ButtonCreate_Click later reads them by name. ButtonImport_Click
                    // creates the table before the fetch.
                    TalentiaApiImportEmployeesList.Rows.Add(emp.PERSON_ID, emp.NumeroDeFuncionario, emp.NomeDeColaborador, emp.Genero, emp.DataDeNascimento, dateAdminDate, dateLastDate);
                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // A null table means nothing was consulted in this session. An empty one means the
            // consult found no persons or stopped at the field check.
            if (TalentiaApiImportEmployeesList == null || TalentiaApiImportEmployeesList.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error");
                return;
            }
            try
            {
                int count = 0;
                for (int i = 0; i < TalentiaApiImportEmployeesList.Rows.Count; i++)
                {
                    DataRow talentiaEmployee = TalentiaApiImportEmployeesList.Rows[i];

                    // A DBNull number makes Convert.ToInt32 throw. The outer catch then ends the
                    // loop, so later rows are skipped and the count message is not shown.
                    int number = Convert.ToInt32(talentiaEmployee["number"]);

                    string name = talentiaEmployee["name"].ToString().Trim();
                    string employeeId = talentiaEmployee["id"].ToString().Trim();

                    string UserImage = "Imagem_default.svg";

                    int gender = 0;
                    // The check is case-sensitive: "F" or "Female" gives gender 1 and the women's
                    // image, while "f" keeps 0 and the default image.
                    if (talentiaEmployee["gender"].ToString().Contains("F"))
                    {
                        gender = 1;
                        UserImage = "defaultWomen.gif";
                    }

                    // An empty date cell holds DBNull, and Convert.ToDateTime throws on it. The
                    // empty catch then leaves DateTime.MinValue (0001-01-01) in place; the same
                    // applies to the two dates below.
                    DateTime birthDate = new DateTime();
                    try
                    {
                        birthDate = Convert.ToDateTime(talentiaEmployee["birthdate"]);
                    }
                    catch (Exception) { }

                    DateTime lastDate = new DateTime();
                    try
                    {
                        lastDate = Convert.ToDateTime(talentiaEmployee["lastDate"]);
                    }
                    catch (Exception) { }

                    DateTime admissionDate = new DateTime();
                    try
                    {
                        admissionDate = Convert.ToDateTime(talentiaEmployee["admissionDate"]);
                    }
                    catch (Exception) { }

                    // The employee is active while no inactivation date is set or the latest one
                    // is still in the future.
                    bool bActive = talentiaEmployee.IsNull("lastDate") || lastDate > DateTime.Now;

                    //Criar colaborador ou atualizar se já existir
                    // Procurar o idEmployee
                    string idEmployee = "0";
                    // Matches the stored HR number as text, so number 42 finds "42" but not "042";
                    // when several match, the first one wins.
                    var emp = AuxiliarTables.Employees.FirstOrDefault(x => x.RhEmployeeNumber == number.ToString());
                    if (emp != null)
                        idEmployee = emp.IdEmployees.ToString();

                    // A known employee gets a short update of number, name, birth date, active
                    // flag, external id and gender. Anyone else is created with the fixed defaults
                    // below.
                    if (idEmployee != "0")
                    {
                        // A non-negative result counts as a success.
                        if (TimeTrackLogic.Logic.DbMethods.UpdateEmployee(idEmployee, number, name, birthDate, bActive, employeeId, gender) >= 0)
                        {
                            count++;
                        }
                    }
                    else
                    {
                        string r = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(number, name, gender, 0, birthDate, "623e6c22-5f51-469d-851e-818b95d5bf33", "", "", DateTime.Now, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "0","45eebe60-f844-40e1-92d5-c1cc1527b450", admissionDate, "56a231af-85fe-4511-aca6-8a823a0ee22a", "", "", string.Empty, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "45eebe60-f844-40e1-92d5-c1cc1527b450", "", "", "", string.Empty, string.Empty, "0", UserImage, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, bActive, string.Empty, idEmployee, true, "88ef540a-3a00-4187-9cd8-89bd5877e692", "", "b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c", "Full-Time", name, 1, string.Empty, employeeId, string.Empty,Convert.ToInt32(TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage),0,"0","",0,4,0,string.Empty,0,"1",0,"","","", "34e64f4f-07a3-4723-a660-27a1eef32f0d", TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, new DateTime(1900, 01, 01), "", "", TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false, 0, 0, 0, false, false, "", true, true, "", "623e6c22-5f51-469d-851e-818b95d5bf32", "", "", "", "", "", new DateTime(1900, 01, 01), new DateTime(1900, 01, 01), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true, "");
                        // Results "-1" through "-7" count as failures; any other returned string
                        // counts as a success.
                        if (r != "-1" && r != "-2" && r != "-3" && r != "-4" && r != "-5" && r != "-6" && r != "-7")
                            count++;
                    }
                }
                RefreshEmployeesDepartmentsData(true, true);

                // Only reached when every row was processed without an exception.
                ShowAlertBox($"{Resx.Synchronized} {count} {Resx.Employees}!", "Success");
            }
            catch (Exception ex)
            {
                // The error is only logged; the refresh and completion message below still run.
                time.track.utils.Shared.Log.Error("", ex);
            }
            RefreshEmployeesDepartmentsData(true, true);
            ShowAlertBox(Resx.ProcessImportCompleted, "Success");
        }
    }
}

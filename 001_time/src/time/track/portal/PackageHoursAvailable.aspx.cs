/*
 * Shows, for each employee chosen in the selection tree, the hour package balance for the current
 * month. A stored row for the month is used when one exists, and a balance is computed for
 * employees without one. The results go to a session list, and the grid is rebound from it on
 * every postback and callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;
using log4net;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.logic.Dtos;
using time.track.utils.ViewModels;
using static time.track.utils.Shared;

namespace time.track.portal
{
	public partial class PackageHoursAvailable : BasePageExtended
	{
		#region Properties
		/// <summary>
		/// Rows from the last query, kept in session so that postbacks can rebind the grid without
		/// querying again.
		/// </summary>
		public List<PackageHourAvailableViewModel> PackageHoursAvailableList
        {
            get { return GetSessionValue<List<PackageHourAvailableViewModel>>("PackageHoursAvailableList"); }
            set { SetSessionValue("PackageHoursAvailableList", value); }
        }
		#endregion

		#region Functions
        private void Page_Load(object sender, EventArgs e)
        {
            // Needs the page's function right, plus the package hours licence module when not in
            // cloud mode. On failure nothing else loads.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalPackageHoursAvailable, !(TimeTrackLogic?.IsCloud() ?? false) ? (TimeTrackLogic?.fLicence?.ModulePackageHours ?? false) : true))
			{
                return ;
            }
            loadLanguageResources();
			if (!IsCallback && !IsPostBack)
			{
				AddViewPageAudit("PackageHoursTotal");
				// Data-only users have the employee dropdown and its label hidden.
				if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
					SelectionTree.DdNodes.Visible = false;
					ASPxLabelDepartamento.Visible = false;			
				}
            }
            else
            {
                BindGridView();
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Time, Resx.PackageHoursTotal);
            SetActiveMenuItems("ParentTime", "PackageHoursTotal");

            ConfigureGridResources(ASPxGridView1);
            PageHeaderLabel.Text = Resx.PackageHoursTotal;
            ASPxLabelDepartamento.Text = Resx.Employees + ":";
            ASPxButton2.Text = Resx.Consult;
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = PackageHoursAvailableList;
            ASPxGridView1.DataBind();
        }

        public void GetTable()
        {
            // An empty selection yields an empty list and only the no-data alert.
            List<Guid> TreeValuesOIDS = SelectionTree.GetSelectedEmployeesByRole();
            List<HourPackageDto> HourPackageList = Database.GetHourPackageListDto(TreeValuesOIDS);
            // Month and year are read once, so every employee is matched against the same period.
            int currentMonth = DateTime.Now.Month;
            int currentYear = DateTime.Now.Year;
			List<HourPackageDto> resultList = new List<HourPackageDto>();
            foreach (Guid idEmployee in TreeValuesOIDS)
            {
                // Only a stored row for the current month and year counts. Rows for other months
                // are ignored.
                HourPackageDto hourPackage = HourPackageList.FirstOrDefault(x => x.IdEmployee == idEmployee && x.Month == currentMonth && x.Year == currentYear);

                if (hourPackage == null)
                {
                    // Example: an employee with no row for this month gets a new DTO whose Balance
                    // is the total from Core.GetTotalPackageHours as of now. That DTO is only
                    // shown and is not saved here.
                    float actualPackageHours = Core.GetTotalPackageHours(idEmployee, DateTime.Now);

                    HourPackageDto hourPackageDto = new HourPackageDto
                    {
                        IdEmployee = idEmployee,
                        Date = DateTime.Now,
                        Month = currentMonth,
                        Year = currentYear,
                        Balance = actualPackageHours,
                        CreatedAt = DateTime.Now
                    };
					resultList.Add(hourPackageDto);
                }
                else
                {
                    resultList.Add(hourPackage);
                }
            }
						
			// One row per selected employee, in the order the tree returned them.
			PackageHoursAvailableList = ViewModelFactory.CreateMany(resultList);
			EmployeeInfoMerger.MergeEmployeeDisplayInfo<PackageHourAvailableViewModel>(PackageHoursAvailableList, TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);
            if (!PackageHoursAvailableList.Any())
            {
                ShowAlertBox(Resx.NoDataForEmployeesSelected, "Info", "");
            }

            BindGridView();
        }
		#endregion

		#region Events
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            GetTable();
        }
        #endregion
    }
}

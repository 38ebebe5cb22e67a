/*
 * Lists the employees behind one category of today's statistic record, with the category chosen in
 * a radio list. GetTable reads today's record, computing it first when none exists, and picks the
 * semicolon-separated employee id string for the selected category. BuildList turns those ids into
 * grid rows using the cached employee list. The rows are kept in session so postbacks and
 * callbacks can rebind the grid, and both the recalculate button and a change of category rerun
 * GetTable.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.utils.ViewModels;
using static time.track.portal.Components;
using static time.track.utils.Shared.Enums;


namespace time.track.portal
{
    public partial class StatisticsList : BasePageExtended
    {
        /// <summary>
        /// Rebuilt from scratch on every GetTable; postbacks bind the grid to it.
        /// </summary>
        public List<StatisticsListViewModel> StatisticsViewModelList { get { return GetSessionValue<List<StatisticsListViewModel>>("StatisticsViewModelList"); } set { SetSessionValue("StatisticsViewModelList", value); } }


        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(time.track.logic.Oids.idFunctionstimetrackPortalStatistics)) return;
            LoadLanguageResources();
            // Event handlers run after Page_Load, so a postback first rebinds the stored rows and
            // a handler may then rebuild them.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Statistics");
                GetTable();
            }
            else
            {
                BindGridView();
            }
        }
        private void LoadLanguageResources()
        {
            PageHeaderLabel.Text = Resx.Statistics;
            UpdateBreadcrumbText(Resx.Time, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentTime", "Statistics");
            ConfigureGridResources(ASPxGridView1);
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = this.StatisticsViewModelList;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Rebuilds the rows from today's record and the radio list's current value.
        /// </summary>
        private void GetTable()
        {
            StatisticsViewModelList = new List<StatisticsListViewModel>();

            StatisticDto _statisticDto = Database.GetStatisticListDtoByDate(DateTime.Now);
            // When today has no record yet, statistics are computed once and the read is retried;
            // if there is still none, the method returns with an empty list and does not rebind.
            if (_statisticDto == null)
            {
                Core.calcStatistics();
                _statisticDto = Database.GetStatisticListDtoByDate(DateTime.Now);

                if (_statisticDto == null)
                {
                    return;
                }
            }

            // Each radio value maps to one id string; a value that matches no case adds no rows,
            // so an empty grid is bound.
            switch (Convert.ToInt32(ASPxRadioButtonList.Value))
            {
                case (int)EnumStatisticsList.InCompany:
                    BuildList(_statisticDto.EmployeesIn);
                    break;
                case (int)EnumStatisticsList.LateArrivals:
                    // The two late lists are joined with ';' so that BuildList parses them as one;
                    // an employee listed in both appears twice.
                    BuildList(_statisticDto.EmployeesLate + ";" + _statisticDto.EmployeesLateOut);
                    break;
                case (int)EnumStatisticsList.ImperfectDays:
                    BuildList(_statisticDto.EmployeesFault);
                    break;
                case (int)EnumStatisticsList.Onbreak:
                    BuildList(_statisticDto.EmployeesOnBreak);
                    break;
                case (int)EnumStatisticsList.Vacation:
                    BuildList(_statisticDto.EmployeesVacation);
                    break;
                case (int)EnumStatisticsList.Absences:
                    BuildList(_statisticDto.EmployeesAbsences);
                    break;
                case (int)EnumStatisticsList.ExtraHours:
                    BuildList(_statisticDto.EmployeesExtraHours);
                    break;
                case (int)EnumStatisticsList.Others:
                    BuildList(_statisticDto.EmployeesOthers);
                    break;
            }

            BindGridView();
        }

        /// <summary>
        /// Splits on ';' and appends a row for each piece that parses as a Guid and matches an
        /// employee in EmployeeDetails.EmployeeList. Empty pieces, ids that do not parse and
        /// unknown employees are skipped, so a trailing ';' produces an empty last piece that is
        /// ignored.
        /// </summary>
        private void BuildList(string listEmployees)
        {
            var employees = new List<string>(listEmployees.Split(';'));
                        
            foreach (string emp in employees)
            {
                Guid idEmployee;
                if (!string.IsNullOrEmpty(emp))
                {

                    if (Guid.TryParse(emp, out idEmployee))
                    {
                        EmployeeAggregateDto employee = EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == idEmployee);
                        if (employee != null)
                        {
                            StatisticsViewModelList.Add(new StatisticsListViewModel()
                            {
                                IdEmployee = idEmployee,
                                Name = employee.Name,
                                DepartmentName = employee.DepartmentName,
                                Number = employee.Number,
                                PhotoUrl = employee.PhotoUrl
                            });
                        }
                    }



                }
            }

            // The rows end up ordered by employee number.
            StatisticsViewModelList = StatisticsViewModelList.OrderBy(x => x.Number).ToList();
        }

        /// <summary>
        /// Recomputes the statistics even when today's record already exists, then reloads the
        /// current category.
        /// </summary>
        protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
        {
            Core.calcStatistics();
            GetTable();
        }

        protected void ASPxRadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetTable();
        }
    }
}

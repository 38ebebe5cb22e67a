/*
 * Lists hour package entries for the selected employees within a start and end date, and lets a
 * permitted user approve or unapprove each entry from row buttons. The date range is stored on the
 * user's EmployeeDetails, so the editors start from it the next time the page opens. A query fills
 * a session-held list, and the grid is rebound from it on every postback and callback.
 * ProcessHoursPackageResume finds entries in that list, checks role, the own-entry rule and day
 * locks, and saves the approved flag. Row buttons are shown by the same permission rule and by
 * each row's current approval state.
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
using DevExpress.Web.Data;
using DevExpress.Utils;
using static time.track.utils.Shared;

namespace time.track.portal
{
	public partial class PackageHoursResume : BasePageExtended
	{	
		#region Properties
		/// <summary>
		/// Rows from the last query, kept in session for rebinding and for the id lookup in
		/// ProcessHoursPackageResume.
		/// </summary>
		public List<PackageHoursViewModel> PackageHoursResumeList
        {
            get { return GetSessionValue<List<PackageHoursViewModel>>("PackageHoursResumeList"); }
            set { SetSessionValue("PackageHoursResumeList", value); }
        }
		#endregion

		#region Functions
        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalPackageHoursResume, !(TimeTrackLogic?.IsCloud() ?? false) ? (TimeTrackLogic?.fLicence?.ModulePackageHours ?? false) : true))
			{
                return ;
            }
            loadLanguageResources();
			if (!IsCallback && !IsPostBack)
			{
				AddViewPageAudit("PackageHours");
				// On first load the date editors take the range saved by the last query.
				ASPxDateEditStart.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
				ASPxDateEditEnd.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;				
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
			UpdateBreadcrumbText(Resx.Time, Resx.PackageHours);
			SetActiveMenuItems("ParentTime", "PackageHours");

			ConfigureGridResources(ASPxGridView1);

			PageHeaderLabel.Text = Resx.PackageHours;
			ASPxLabelDepartamento.Text = Resx.Employees + ":";
			ASPxLabel3.Text = Resx.EndDate + ":";
			ASPxLabel4.Text = Resx.StartDate + ":";
			ASPxButton2.Text = Resx.Consult;
		}

        private void BindGridView()
        {
            ASPxGridView1.DataSource = PackageHoursResumeList;
            ASPxGridView1.DataBind();
        }

        public void GetTable()
        {
            // A reversed range stops here, before the filters are saved, so the stored range is
            // never reversed.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The range is saved before the employee check, so it is kept even when no employee is
            // selected.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStart.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEnd.Date;

            if (SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // Fetches entries for the selected employees within the range, passing the date
            // editors' values exactly as entered.
            PackageHoursResumeList = ViewModelFactory.CreateMany(TimeTrackLogic.Logic.Database.GetHourPackageResumeListDto(SelectionTree.GetSelectedEmployees(), ASPxDateEditStart.Date, ASPxDateEditEnd.Date));
            EmployeeInfoMerger.MergeEmployeeDisplayInfo<PackageHoursViewModel>(PackageHoursResumeList, TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);

            if (!PackageHoursResumeList.Any())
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

		protected void ASPxGridView1_CustomButtonInitialize(object sender, ASPxGridViewCustomButtonEventArgs e)
		{
			// Only the approve and disapprove buttons are filtered. A missing or non-Guid employee
			// id leaves their default visibility.
			if (e.ButtonID == "approveButton" || e.ButtonID == "disapproveButton")
			{	
				ASPxGridView gridView = sender as ASPxGridView;
				var IdEmployee = gridView.GetRowValues(e.VisibleIndex, "IdEmployee");
				
				if(IdEmployee != null)
				{
					if (Guid.TryParse(IdEmployee.ToString(), out Guid guid))
					{
						bool ShowButton = true;
						if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
						{
							ShowButton = false;	
						}
						else if (!TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval && TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.Equals(guid))						
						{							
							ShowButton = false;							
						}

						e.Visible = (ShowButton) ? DefaultBoolean.True : DefaultBoolean.False;
						// Permitted users see only the button that flips the row's state. Example:
						// with Approved true, approve is hidden and disapprove is shown; with
						// false it is the reverse. With no Approved value, both stay visible.
						if (ShowButton)
						{
							var Approved = gridView.GetRowValues(e.VisibleIndex, "Approved");
							
							if(Approved != null)
							{
								var value = SharedUtils.GetBool(Approved,false);

								if (e.ButtonID == "approveButton")
								{
									e.Visible = (value) ? DefaultBoolean.False : DefaultBoolean.True;
								}
								else
								{
									e.Visible = (value) ? DefaultBoolean.True : DefaultBoolean.False;
								}
							}	
						}	
					}
				}
			}			
		}

		protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
		{	
			// The grid's delete command acts as disapprove. The delete is cancelled, the approved
			// flag is set to false, and the table is reloaded.
			e.Cancel = true;
			ProcessHoursPackageResume(Guid.Parse(e.Keys["IdHoursPackageResume"].ToString()), false);
			GetTable();
		}

		protected void ASPxGridView1_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
		{	
			Guid guid;
			// The parameter approve:<guid> sets the flag to true. Other text, or an id that does
			// not parse, is ignored.
			if (e.Parameters.StartsWith("approve:") && Guid.TryParse((e.Parameters.Substring("approve:".Length)), out guid))
			{
				ProcessHoursPackageResume(guid, true);
				GetTable();
			}	
		}

        /// <summary>
        /// Sets the approved flag on one entry from the session list. An unknown id does nothing. A
        /// data-only user cannot change any entry, nor a user without automatic approval their own;
        /// the call returns with no message. A day locked for everyone, or locked to employees when
        /// the entry is the user's own, shows a warning and leaves the entry unchanged.
        /// </summary>
        private void ProcessHoursPackageResume(Guid idHoursPackageResume, bool approved)
        {
            var packageHour = PackageHoursResumeList.FirstOrDefault(x => x.IdHoursPackageResume == idHoursPackageResume);

            if (packageHour != null)
            {
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool || (!TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval && TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.Equals(packageHour.IdEmployee)))
                {
                    return;
                }
                else if (Database.CheckIfDayIsLocked(packageHour.IdEmployee, packageHour.Date) || ((TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.Equals(packageHour.IdEmployee) && Database.CheckIfDayIsLockedToEmployees(packageHour.IdEmployee, packageHour.Date))))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                    return;
                }

                // Only the approved flag changes; the entry's real type is left as it is.
                packageHour.HourPackageResume.Approved = approved;
                TimeTrackLogic.Logic.Database.UpdateHourPackageResumeDto(packageHour.HourPackageResume);
            }
        }
        #endregion
    }
}

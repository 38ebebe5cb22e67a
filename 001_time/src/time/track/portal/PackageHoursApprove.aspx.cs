/*
 * Lists hour package entries awaiting approval for the employees chosen in a selection tree and
 * lets a permitted user approve or discard them, either one at a time from row buttons or in bulk
 * from the selected rows. A query fills a list held in session, and every postback or callback
 * rebinds the grid from that list. Every action goes through ProcessHoursPackageResume, which
 * checks the user's role, the own-entry rule and day locks before saving, and the table is then
 * queried again. Row buttons are hidden by the same role and own-entry rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Data;
using log4net;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Utils;
using time.track.logic.Dtos;
using time.track.utils.ViewModels;
using static time.track.utils.Shared;

namespace time.track.portal
{
	public partial class PackageHoursApprove : BasePageExtended
	{
		#region Properties
		/// <summary>
		/// Rows from the last query, kept in session under a fixed key so they survive postbacks.
		/// ProcessHoursPackageResume looks entries up here by id, so an entry must be in the last
		/// result to be changed.
		/// </summary>
		public List<PackageHoursViewModel> PackageHoursApproveViewModel
        {
            get { return GetSessionValue<List<PackageHoursViewModel>>("PackageHoursApproveViewModel"); }
            set { SetSessionValue("PackageHoursApproveViewModel", value); }
        }
		#endregion

		#region Functions
        private void Page_Load(object sender, EventArgs e)
        {
            // Access needs the page's function right. Outside cloud mode it also needs the package
            // hours licence module, and a missing logic object or licence counts as unlicensed. On
            // failure the rest of the load is skipped.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalPackageHoursApprove, !(TimeTrackLogic?.IsCloud() ?? false) ? (TimeTrackLogic?.fLicence?.ModulePackageHours ?? false) : true))
			{
                return;
            }
            loadLanguageResources();
			// The first plain request only records the view audit. Postbacks and callbacks rebind
			// the grid from session so it has rows to work on during that request.
			if (!IsCallback && !IsPostBack)
            {			
				AddViewPageAudit("ApprovePackageHours");
			}
			else
            {				
				BindGridView();
			}				
        }

		private void BindGridView()
        {
			ASPxGridView1.DataSource = PackageHoursApproveViewModel;
            ASPxGridView1.DataBind();
        }

        private void loadLanguageResources()
        {		
			UpdateBreadcrumbText(Resx.Time, Resx.ApprovePackageHours);
			SetActiveMenuItems("ParentTime", "ApprovePackageHours");
			
			ConfigureGridResources(ASPxGridView1);
			PageHeaderLabel.Text = Resx.ApprovePackageHours;
			ASPxLabelDepartamento.Text = Resx.Employees + ":";		
			ASPxButton2.Text = Resx.Consult;			
			ASPxButtonApproveSelected.Text = Resx.ApproveSelected;
			ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
		}

		private void GetTable()
        {	
			// With no tree node selected the query is skipped and the session list keeps its
			// previous rows.
			if (SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");	
				return;
			}						
			
			// The show-deleted checkbox value is passed straight to the database query. Employee
			// display data is merged into the new list after it has been stored in session.
			PackageHoursApproveViewModel = ViewModelFactory.CreateMany(TimeTrackLogic.Logic.Database.GetHourPackageResumeListDtoToApproveByEmployees(SelectionTree.GetSelectedEmployees(), ASPxCheckBoxShowDeleted.Checked));
			EmployeeInfoMerger.MergeEmployeeDisplayInfo<PackageHoursViewModel>(PackageHoursApproveViewModel, TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);
						
			if (!PackageHoursApproveViewModel.Any())
			{	
				ShowAlertBox(Resx.NoDataForEmployeesSelected, "Info", "");	
			}

			BindGridView();
		}

		/// <summary>
		/// Approves or discards one entry from the session list. An id not in the last query result
		/// does nothing. A data-only user cannot change any entry, nor a user without automatic
		/// approval their own; the call returns with no message. A day locked for everyone blocks
		/// any change. A day locked to employees blocks only the user's own entries.
		/// </summary>
		private void ProcessHoursPackageResume(Guid idHoursPackageResume, bool delete)
		{
			var packageHour = PackageHoursApproveViewModel.FirstOrDefault(x => x.IdHoursPackageResume == idHoursPackageResume);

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
                else
                {
                    // Approve and discard both mark the entry approved. The two actions differ
                    // only in the real type set below.
                    packageHour.HourPackageResume.Approved = true;
                }
			
				// Example: a discard sets the ignore type and an approve sets the package-hours
				// type. The whole DTO is then written back.
				packageHour.HourPackageResume.IdTypeHourPackageReal = delete ? Oids.idTypeHoursPackageRealIgnore : Oids.idTypeHoursPackageRealPackageHours;

                TimeTrackLogic.Logic.Database.UpdateHourPackageResumeDto(packageHour.HourPackageResume);
            }
		}
		#endregion

		#region Events
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            GetTable();
        }

        protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
        {
            try
			{
                // Keys of every selected grid row. An empty selection shows a warning and changes
                // nothing.
                List<object> SelectedValues = ASPxGridView1.GetSelectedFieldValues("IdHoursPackageResume");
				if (SelectedValues.Count == 0)
				{
					ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");	
					return;
				}
					
				// Entries are processed one by one. Not-permitted or locked entries are skipped
				// while the others are saved, and each locked entry makes its own warning call.
				foreach (var value in SelectedValues)
				{
					ProcessHoursPackageResume(Guid.Parse(value.ToString()), false);
				}

				// Requery so the grid shows the saved state. This needs the tree selection to
				// still be in place, otherwise the old session rows stay.
				GetTable();
			}
			catch (Exception ex)
			{
				// Any error, such as an unparsable key or a failed update, is only logged. Entries
				// saved before the error stay saved.
				Log.Error("", ex);
			}
		}

		protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
        {
            try
			{
                // Same flow as the approve button, except that each selected entry is discarded.
                List<object> SelectedValues = ASPxGridView1.GetSelectedFieldValues("IdHoursPackageResume");
				if (SelectedValues.Count == 0)
				{
					ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");	
					return;
				}
					
				foreach (var value in SelectedValues)
				{
					ProcessHoursPackageResume(Guid.Parse(value.ToString()), true);
				}

				GetTable();
			}
			catch (Exception ex)
			{
				Log.Error("", ex);
			}
		}

		protected void ASPxGridView1_CustomButtonInitialize(object sender, ASPxGridViewCustomButtonEventArgs e)
		{
			// Only the approve and delete buttons are filtered. When the row's employee id is
			// missing or not a Guid, the button keeps its default visibility.
			if (e.ButtonID == "approveButton" || e.ButtonID == "deleteButton")
			{	
				var IdEmployee = (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "IdEmployee");
				
				if(IdEmployee != null)
				{
					if (Guid.TryParse(IdEmployee.ToString(), out Guid guid))
					{
						bool ShowButton = true;
						// Mirrors the first check in ProcessHoursPackageResume, so users are not
						// shown buttons whose action would return without any effect.
						if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
						{
							ShowButton = false;	
						}
						else if (!TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval && TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.Equals(guid))						
						{							
							ShowButton = false;							
						}
						
						e.Visible = (ShowButton) ? DefaultBoolean.True : DefaultBoolean.False;
					}
				}
			}			
		}

		protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
		{	
			// The grid's own delete is cancelled because the row is never removed. The entry is
			// discarded instead and the table reloaded.
			e.Cancel = true;
			ProcessHoursPackageResume(Guid.Parse(e.Keys["IdHoursPackageResume"].ToString()), true);
			GetTable();
		}

		protected void ASPxGridView1_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
		{	
			Guid guid;
			// The parameter has the form approve:<guid>. Any other text, or an id that does not
			// parse, is ignored.
			if (e.Parameters.StartsWith("approve:") && Guid.TryParse((e.Parameters.Substring("approve:".Length)), out guid))
			{
				ProcessHoursPackageResume(guid, false);
				GetTable();
			}	
		}
		#endregion
	}
}

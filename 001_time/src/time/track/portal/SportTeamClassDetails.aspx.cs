/*
 * Edits a sport team class: its name, code, active flag and, for each weekday, a multi-select list
 * of sport classes. On the first request Page_Load fills all seven list boxes with the same class
 * list. When the query string carries an id, BindDetails then loads the record and selects the
 * classes stored for it. ButtonSave_Click saves the header record, then turns the weekday
 * selections into rows where row i holds the i-th selected class of each day, and reconciles them
 * position by position with the stored rows through deletes, updates and inserts. Both binding and
 * saving find each day's list box by the name "listBox" plus the English day name inside that
 * day's drop-down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track.portal
{
    public partial class SportTeamClassDetails : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Stops here when ValidateUserAccess returns false; the licence argument counts as
            // false when TimeTrackLogic, its licence or the sport module flag is null.
            if (!ValidateUserAccess(Oids.idFunctionsPortalAccessSportTeamClass, TimeTrackLogic?.fLicence?.ModuleSport ?? false)) return;
            loadLanguageResources();

            // Loading and binding happen only on the first request; postbacks and callbacks skip
            // this block, so the user's edits are not overwritten before ButtonSave_Click reads
            // them.
            if (!IsCallback && !IsPostBack)
            {
                // A missing id means a new record; an id that is present but not a Guid is
                // rejected below with a redirect to the list.
                bool isNew = Request.QueryString["id"] == null;
                AddViewPageAudit("TeamClasses");
                // The list boxes are filled before BindDetails so that its FindByValue calls have
                // items to match.
                LoadInitialData();

                if (!isNew)
                {
                    if (Guid.TryParse(Request.QueryString["id"], out Guid teamClassId))
                    {
                        var teamClassDto = TimeTrackLogic.Logic.Database.GetSportTeamClassDto(teamClassId);
                        if (teamClassDto == null)
                        {
                            // The id parsed but no record exists, so the user is sent back to the
                            // list page.
                            ShowAlertBox(Resx.ClassTeam + " " + Resx.NotFoundF, "Warning", "SportTeamClassList.aspx");
                            return;
                        }
                        BindDetails(teamClassDto);
                    }
                    else
                    {
                        ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "SportTeamClassList.aspx");
                        return;
                    }
                }
            }
        }

        private void LoadInitialData()
        {
            // One list, fetched once with the argument true, feeds all seven weekday boxes.
            var sportClasses = TimeTrackLogic.Logic.Database.GetAllSportClassDto(true);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), sportClasses);
            LoadListBox((DevExpress.Web.ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), sportClasses);
        }

        private void LoadListBox(DevExpress.Web.ASPxListBox listBox, List<SportClassDto> classes)
        {
            // Clearing first keeps items from stacking if the same box is bound again.
            listBox.Items.Clear();
            listBox.DataSource = classes;
            listBox.DataBind();
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = Resx.TeamClasses;
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportTeamClassList");
            ButtonBack.Text = Resx.Back;
            ButtonSave.Text = Resx.Save;
            ASPxLabelName.Text = Resx.Name;
            ASPxLabelMonday.Text = Resx.Monday;
            ASPxLabelTuesday.Text = Resx.Tuesday;
            ASPxLabelWednesday.Text = Resx.Wednesday;
            ASPxLabelThursday.Text = Resx.Thursday;
            ASPxLabelFriday.Text = Resx.Friday;
            ASPxLabelSaturday.Text = Resx.Saturday;
            ASPxLabelSunday.Text = Resx.Sunday;
            ASPxCheckBoxActive.Text = Resx.ActiveM;
        }

        /// <summary>
        /// Copies the header fields into the form, then clears each weekday box and selects every
        /// class that any stored row names for that day. Example: rows (Mon A, Tue B) and (Mon C,
        /// Tue null) select A and C on Monday and only B on Tuesday. A stored id with no matching
        /// item is ignored.
        /// </summary>
        private void BindDetails(SportTeamClassDto SportTeamClassDetailsDto)
        {
            ASPxTextBoxName.Text = SportTeamClassDetailsDto.Name;
            ASPxTextBoxCode.Text = SportTeamClassDetailsDto.Code;
            ASPxCheckBoxActive.Checked = SportTeamClassDetailsDto.Enable;

            var sportTeamSportClasses = TimeTrackLogic.Logic.Database.GetSportTeamClassSportClassListDtoBySportTeamClass(SportTeamClassDetailsDto.IdSportTeamClasses);
            var dropDownMappings = new Dictionary<string, DevExpress.Web.ASPxDropDownEdit>
            {
                { "Sunday", ASPxDropDownEditSunday },
                { "Monday", ASPxDropDownEditMonday },
                { "Tuesday", ASPxDropDownEditTuesday },
                { "Wednesday", ASPxDropDownEditWednesday },
                { "Thursday", ASPxDropDownEditThursday },
                { "Friday", ASPxDropDownEditFriday },
                { "Saturday", ASPxDropDownEditSaturday }
            };

            foreach (var mapping in dropDownMappings)
            {
                var listBox = (DevExpress.Web.ASPxListBox)mapping.Value.FindControl("listBox" + mapping.Key);
                // A day whose list box is not found inside its drop-down is skipped rather than
                // failing.
                if (listBox == null) continue;

                listBox.UnselectAll();

                foreach (var sportTeam in sportTeamSportClasses)
                {
                    Guid? classId = null;

                    // Maps the dictionary key to the matching nullable day column of the row; a
                    // null column selects nothing.
                    switch (mapping.Key)
                    {
                        case "Sunday": classId = sportTeam.Sun; break;
                        case "Monday": classId = sportTeam.Mon; break;
                        case "Tuesday": classId = sportTeam.Tue; break;
                        case "Wednesday": classId = sportTeam.Wed; break;
                        case "Thursday": classId = sportTeam.Thu; break;
                        case "Friday": classId = sportTeam.Fri; break;
                        case "Saturday": classId = sportTeam.Sat; break;
                    }

                    if (classId.HasValue)
                    {
                        var item = listBox.Items.FindByValue(classId);
                        if (item != null) item.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the header, and only if that succeeds rewrites the weekday rows. It then shows a
        /// success alert that returns to the list, or an error alert that stays on the page.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // An empty name stops the save before anything is written; the code field may be left
            // empty.
            if (string.IsNullOrEmpty(ASPxTextBoxName.Text))
            {
                ShowAlertBox(Resx.TheNameIsNotFilled, "Warning", "");
                return;
            }

            bool isNew = Request.QueryString["id"] == null;
            Guid teamClassId = isNew ? Guid.Empty : Guid.Parse(Request.QueryString["id"]);
            // An existing record is reloaded so that fields not shown on this form keep their
            // stored values.
            var dto = isNew ? new SportTeamClassDto() : TimeTrackLogic.Logic.Database.GetSportTeamClassDto(teamClassId);

            dto.Name = ASPxTextBoxName.Text;
            dto.Code = ASPxTextBoxCode.Text;
            dto.Enable = ASPxCheckBoxActive.Checked;

            bool success = isNew
                ? TimeTrackLogic.Logic.Database.AddSportTeamClassDto(dto)
                : TimeTrackLogic.Logic.Database.UpdateSportTeamClassDto(dto);

            if (success)
            {
                // Built after the header save, so it uses dto.IdSportTeamClasses as it stands
                // after the add or update call.
                var backList = BuildSportTeamClassList(dto.IdSportTeamClasses);
                // Stored rows need a fixed order because they are paired with the new rows by
                // position: creation time first, with null counted as earliest, then row id. A new
                // class has no stored rows.
                var existing = (isNew
                    ? new List<SportTeamClassSportClassDto>()
                    : TimeTrackLogic.Logic.Database.GetSportTeamClassSportClassListDtoBySportTeamClass(dto.IdSportTeamClasses))
                        .OrderBy(x => x.CreatedAt ?? DateTime.MinValue)
                        .ThenBy(x => x.IdSportTeamClassesSportClasses)
                        .ToList();


                var backListNotNull = backList;

                List<SportTeamClassSportClassDto> updateLine = new List<SportTeamClassSportClassDto>();
                List<SportTeamClassSportClassDto> addLine = new List<SportTeamClassSportClassDto>();
                List<Guid> deleteLine = new List<Guid>();


                // Positional diff example: 3 stored rows and 2 new rows compare indexes 0 and 1,
                // update only the pairs whose day values differ, and delete stored row 2. With 1
                // stored and 3 new rows, index 0 is compared and new rows 1 and 2 are added.
                int maxCount = Math.Min(existing.Count, backListNotNull.Count);
                for (int i = 0; i < maxCount; i++)
                {
                    if (!LineEquals(existing[i], backListNotNull[i]))
                    {
                        // The update keeps the stored row id and takes all seven day values from
                        // the new row, so a day cleared on the form becomes null.
                        var updated = new SportTeamClassSportClassDto
                        {
                            IdSportTeamClassesSportClasses = existing[i].IdSportTeamClassesSportClasses,
                            IdSportTeamClasses = dto.IdSportTeamClasses,
                            Sun = backListNotNull[i].Sun,
                            Mon = backListNotNull[i].Mon,
                            Tue = backListNotNull[i].Tue,
                            Wed = backListNotNull[i].Wed,
                            Thu = backListNotNull[i].Thu,
                            Fri = backListNotNull[i].Fri,
                            Sat = backListNotNull[i].Sat,
                            UpdatedAt = DateTime.Now
                        };
                        updateLine.Add(updated);
                    }
                }
                if (existing.Count > backListNotNull.Count)
                {
                    for (int i = backListNotNull.Count; i < existing.Count; i++)
                    {
                        deleteLine.Add(existing[i].IdSportTeamClassesSportClasses);
                    }
                }
                else if (backListNotNull.Count > existing.Count)
                {
                    for (int i = existing.Count; i < backListNotNull.Count; i++)
                    {
                        var newEntry = backListNotNull[i];
                        // Entries taken from backList get the team class id and a creation time,
                        // so later saves order them after rows created earlier.
                        newEntry.IdSportTeamClasses = dto.IdSportTeamClasses;
                        newEntry.CreatedAt = DateTime.Now;
                        addLine.Add(newEntry);
                    }
                }

                // Deletes are issued first, then updates, then inserts, with one database call per
                // row.
                foreach (Guid del in deleteLine)
                {
                    TimeTrackLogic.Logic.Database.DeleteSportTeamClassSportClassDto(del);
                }

                foreach (var ups in updateLine)
                {
                    TimeTrackLogic.Logic.Database.UpdateSportTeamClassSportClassDto(ups);
                }

                foreach (var simpleAdd in addLine)
                {
                    TimeTrackLogic.Logic.Database.AddSportTeamClassSportClassDto(simpleAdd);
                }

                if (isNew)
                    ShowAlertBox(Resx.SuccessfullyAdded, "Success", "SportTeamClassList.aspx");
                else
                    ShowAlertBox(Resx.UpdateSuccessfullyM, "Success", "SportTeamClassList.aspx");
            }
            else ShowAlertBox(isNew ? Resx.ErrorAddingData : Resx.ErrorUpdatingData, "Error", "");

            // Compares only the seven day columns with object.Equals, so two nulls count as equal,
            // and ids, timestamps and the parent id are ignored.
            bool LineEquals (SportTeamClassSportClassDto first, SportTeamClassSportClassDto second)
            {
                return
                    Equals(first.Sun, second.Sun) &&
                    Equals(first.Mon, second.Mon) &&
                    Equals(first.Tue, second.Tue) &&
                    Equals(first.Wed, second.Wed) &&
                    Equals(first.Thu, second.Thu) &&
                    Equals(first.Fri, second.Fri) &&
                    Equals(first.Sat, second.Sat);
            }
        }


        /// <summary>
        /// Turns the seven weekday selections into rows: row i takes the i-th selected id of each
        /// day, and a day with fewer selections leaves that column null. Example: Monday A,B and
        /// Wednesday C give row 0 (Mon A, Wed C) and row 1 (Mon B). With nothing selected anywhere,
        /// maxClasses stays 0 and the list is empty, so the save deletes every stored row.
        /// </summary>
        private List<SportTeamClassSportClassDto> BuildSportTeamClassList(Guid IdSportTeamClasses)
        {
            var dropDownMappings = new Dictionary<string, DevExpress.Web.ASPxDropDownEdit>
                {
                    { "Sunday", ASPxDropDownEditSunday },
                    { "Monday", ASPxDropDownEditMonday },
                    { "Tuesday", ASPxDropDownEditTuesday },
                    { "Wednesday", ASPxDropDownEditWednesday },
                    { "Thursday", ASPxDropDownEditThursday },
                    { "Friday", ASPxDropDownEditFriday },
                    { "Saturday", ASPxDropDownEditSaturday }
                };

            // Every day starts with an empty list, so a day whose box is missing still indexes
            // without error below.
            var dayClasses = new Dictionary<string, List<Guid>>
                {
                    { "Sunday", new List<Guid>() },
                    { "Monday", new List<Guid>() },
                    { "Tuesday", new List<Guid>() },
                    { "Wednesday", new List<Guid>() },
                    { "Thursday", new List<Guid>() },
                    { "Friday", new List<Guid>() },
                    { "Saturday", new List<Guid>() }
                };

            // The longest day's selection count sets how many rows are built.
            int maxClasses = 0;

            foreach (var mapping in dropDownMappings)
            {
                var listBox = (DevExpress.Web.ASPxListBox)mapping.Value.FindControl("listBox" + mapping.Key);
                if (listBox != null)
                {
                    // Selected values are parsed as Guids from their string form, in the order
                    // SelectedValues returns them.
                    var selectedIds = listBox.SelectedValues.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();

                    dayClasses[mapping.Key] = selectedIds;

                    if (selectedIds.Count > maxClasses)
                        maxClasses = selectedIds.Count;
                }
            }

            var classList = new List<SportTeamClassSportClassDto>();
            for (int i = 0; i < maxClasses; i++)
            {
                var classDto = new SportTeamClassSportClassDto
                {
                    IdSportTeamClasses = IdSportTeamClasses,
                };

                if (i < dayClasses["Sunday"].Count) classDto.Sun = dayClasses["Sunday"][i];
                if (i < dayClasses["Monday"].Count) classDto.Mon = dayClasses["Monday"][i];
                if (i < dayClasses["Tuesday"].Count) classDto.Tue = dayClasses["Tuesday"][i];
                if (i < dayClasses["Wednesday"].Count) classDto.Wed = dayClasses["Wednesday"][i];
                if (i < dayClasses["Thursday"].Count) classDto.Thu = dayClasses["Thursday"][i];
                if (i < dayClasses["Friday"].Count) classDto.Fri = dayClasses["Friday"][i];
                if (i < dayClasses["Saturday"].Count) classDto.Sat = dayClasses["Saturday"][i];

                classList.Add(classDto);
            }
            return classList;
        }


        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            // Leaves without saving; nothing typed on the form is kept.
            Page.Response.Redirect("SportTeamClassList.aspx");
        }
    }
}

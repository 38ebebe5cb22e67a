/*
 * Shows a people-counting dashboard for the access zones a user picks. It loads the zones and
 * devices once, then fetches today's counter rows for the selected zones and derives the capacity,
 * entry, exit and occupancy figures, plus a movement direction for each grid row. Both the row
 * list and the zone list are kept in session state, so postbacks and grid callbacks rebind from
 * them without recomputing. First load, the consult button and a manual count entry all end in
 * RefreshData, and the row-prepared handler reads the MovimentTypeImg values that RefreshData
 * writes.
 */
using DevExpress.Web;
using Owin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using static time.track.utils.Shared;
using static time.track.utils.Shared.Enums;
using static time.track.portal.Components;


namespace time.track.portal
{
    public partial class DashboardCountPeople : BasePageExtended
    {
        /// <summary>
        /// Holds the session-backed rows from the last RefreshData; later postbacks and callbacks
        /// bind the grid to this copy.
        /// </summary>
        public List<DashboardCountPeopleDto> DashboardCountPeopleList { get { return GetSessionValue<List<DashboardCountPeopleDto>>("DashboardCountPeopleList"); } set { SetSessionValue("DashboardCountPeopleList", value); } }
        /// <summary>
        /// Filled on first load and used by RefreshData to look up each selected zone's
        /// MaxCapacity.
        /// </summary>
        public List<AccessZoneDto> AccessZoneList { get { return GetSessionValue<List<AccessZoneDto>>("AccessZoneList");} set { SetSessionValue("AccessZoneList", value); } }

        private void Page_Load(object sender, EventArgs e)
        {
            // An unauthorised user stops here, before any control is configured or any data is
            // loaded.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessCountPeopleDashboard)) return;
            LoadLanguageResources();
            // Event handlers run after Page_Load, so on a postback the grid is rebound to the
            // stored rows first and a handler may then recompute them.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("EmployeesList");
                LoadInitialData();
            }
            else
            {
                BindGridView();
            }
        }


        private void BindGridView()
        {
            ASPxGridView1.DataSource = this.DashboardCountPeopleList;
            ASPxGridView1.DataBind();
        }
        private void LoadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.PeopleCounting, Resx.Dashboard);
            SetActiveMenuItems("ParentCountPeople", "CountPeopleDashboard");
            ConfigureGridResources(ASPxGridView1);
            ButtonImport.Text = Resx.Consult;
        }
        private void LoadInitialData()
        {
            AccessZoneList = TimeTrackLogic.Logic.Database.GetAllAccessZoneDto(true);

            // The list box sits inside the drop-down's template, so it has to be located with
            // FindControl.
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            listBox.Items.Clear();
            listBox.DataSource = AccessZoneList;           
            listBox.DataBind();
            // Every zone starts selected and the drop-down text lists all of their names,
            // comma-separated, so the first RefreshData covers all zones.
            listBox.SelectAll();
            ASPxDropDownEdit1.Text = String.Join(",", AccessZoneList.Select(x => x.Name).ToList());

            ASPxComboBoxDevice.Items.Clear();
            // Fills the device list for the manual-count form; each item's value is the device's
            // idDevices, which ASPxButtonManualValues_Click parses as a Guid.
            ASPxComboBoxDevice.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledWithoutSystemList;
            ASPxComboBoxDevice.ValueField = "idDevices";
            ASPxComboBoxDevice.TextField = "name";
            ASPxComboBoxDevice.DataBind();

            RefreshData();
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            RefreshData();
        }
        /// <summary>
        /// Recomputes the dashboard from today's counter rows for the selected zones. The totals
        /// come from the first row seen for each device, and each row's direction comes from
        /// comparing it with the next row of the same device further down the list. Any exception,
        /// including a zone value that is not a Guid, is logged and stops the update at that point.
        /// </summary>
        public void RefreshData() 
        {

            try
            {
                
                ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                
                // With no zone selected, nothing is fetched and the labels keep their previous
                // values.
                if (listBox.SelectedItems.Count == 0)
                {
                    ShowAlertBox("Tem de escolher uma zona", "Warning", "");
                    return;
                }

                List<Guid> listAccessZones = listBox.SelectedItems.Cast<ListEditItem>().Select(x => Guid.Parse(x.Value.ToString())).ToList();

                // The window runs from midnight today to the current moment.
                DashboardCountPeopleList = TimeTrackLogic.Logic.Database.GetDashboardCountPeopleListDto(DateTime.Now.Date, DateTime.Now, null, listAccessZones);

                // Capacity is the sum of MaxCapacity over the selected zones, so zones of 50 and
                // 30 give 80; a selected id that is missing from AccessZoneList adds nothing.
                int _lotationMaxValue = 0;
                foreach (Guid idAccessZones in listAccessZones)
                {
                    AccessZoneDto accessZone = AccessZoneList.Find(x => x.IdAccessZones == idAccessZones);
                    if (accessZone != null)
                    {
                        _lotationMaxValue += accessZone.MaxCapacity;
                    }
                }

                this.ASPxLabelLotationValue.Text = _lotationMaxValue.ToString();

                //calculo das entradas e saidas

                List<Guid> listDevicesCalculated = new List<Guid>();
                int numberOfIncoming = 0;
                int numberOfOutgoing = 0;
                if (DashboardCountPeopleList != null && DashboardCountPeopleList.Count > 0)
                {

                    for (int i = 0; i < DashboardCountPeopleList.Count; i++)
                    {
                        DashboardCountPeopleDto item = DashboardCountPeopleList[i];

                        //entradas e saidas
                        if (!listDevicesCalculated.Contains(item.IdDevices))
                        {
                            // Only the first row met for each device feeds the entry and exit
                            // totals, so its EntryValue and ExitValue count as that device's
                            // running totals; later rows of the same device are skipped here.
                            listDevicesCalculated.Add(item.IdDevices);
                            numberOfIncoming += item.EntryValue;
                            numberOfOutgoing += item.ExitValue;
                        }


                        //calcular as diferenças para obtem o imoving
                        int lastEntryValue = 0;
                        int lastExitValue = 0;
                        // Looks ahead for the nearest later row of the same device; if there is
                        // none, the baselines stay 0 and the row's own counts become its deltas.
                        for (int iPrevius = i + 1; iPrevius < DashboardCountPeopleList.Count; iPrevius++)
                        {
                            DashboardCountPeopleDto itemPrevius = DashboardCountPeopleList[iPrevius];
                            if (itemPrevius.IdDevices == item.IdDevices)
                            {
                                lastEntryValue = itemPrevius.EntryValue;
                                lastExitValue = itemPrevius.ExitValue;
                                break;
                            }
                        }

                        // Example: a row with 10 entries and 4 exits, whose next same-device row
                        // has 7 and 4, gives deltas of 3 and 0, so it is marked Entry with 3.
                        // Equal deltas set neither field and leave MovimentTypeImg and
                        // NumberEntryExit untouched.
                        int entryValue = item.EntryValue - lastEntryValue;
                        int exitValue = item.ExitValue - lastExitValue;

                        if (entryValue > exitValue)
                        {
                            item.MovimentTypeImg = (int)EnumMovementTypeImg.Entry;
                            item.NumberEntryExit = entryValue;
                        }
                        else if (entryValue < exitValue)
                        {
                            item.MovimentTypeImg = (int)EnumMovementTypeImg.Exit;
                            item.NumberEntryExit = exitValue;
                        }
                    }
                }

                // Binding comes after the loop so that the grid sees the MovimentTypeImg and
                // NumberEntryExit values just written.
                BindGridView();

                // The occupancy shown is entries minus exits, clamped at 0, so 12 in and 15 out
                // shows 0.
                int totalinside = numberOfIncoming - numberOfOutgoing;
                if (totalinside < 0)
                {
                    totalinside = 0;
                }

                ASPxLabelEntriesValue.Text = numberOfIncoming.ToString();
                ASPxLabelExitsValue.Text = numberOfOutgoing.ToString();

                // The traffic light uses the unclamped difference, so red shows once occupancy
                // reaches capacity; with a capacity of 0 and no traffic, 0 >= 0 also shows red.
                if (numberOfIncoming - numberOfOutgoing >= _lotationMaxValue)
                {
                    ASPxImageGreen.Visible = false;
                    ASPxImageRed.Visible = true;
                }
                else
                {
                    ASPxImageGreen.Visible = true;
                    ASPxImageRed.Visible = false;
                }

                ASPxLabelTotal.Text = totalinside.ToString();

                // Left-pads the occupancy to six digits, so 42 becomes 000042; longer numbers are
                // left as they are.
                while (ASPxLabelTotal.Text.Length < 6)
                {
                    ASPxLabelTotal.Text = "0" + ASPxLabelTotal.Text;
                }

                // The figures panel is made visible here, once all the values are set.
                div_count_people.Visible = true;
            }
            catch (Exception ex)
            {
                Log.Error(string.Empty, ex);
            }
        }

        /// <summary>
        /// Runs for each rendered grid row and shows one of two template images, chosen by the
        /// row's MovimentTypeImg.
        /// </summary>
        protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            try
            {
                // Only data rows carry the movement images.
                if (e.RowType != DevExpress.Web.GridViewRowType.Data) return;
                ASPxGridView gridView1 = (sender as ASPxGridView);

                Image Entrie = (Image)gridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDone");
                Image Exit = (Image)gridView1.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDone");

                // Both images are hidden first so that exactly one ends up visible.
                Entrie.Visible = false;
                Exit.Visible = false;

                int movimentTypeImg = Convert.ToInt32(gridView1.GetRowValues(e.VisibleIndex, "MovimentTypeImg"));
                if (movimentTypeImg == (int)EnumMovementTypeImg.Entry)
                {
                    Entrie.Visible = true;
                }
                else 
                {
                    // Any value other than Entry shows the exit image, including rows whose deltas
                    // were equal.
                    Exit.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged at debug level, and the row renders without further
                // changes.
                Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Records a manual entry and exit count for one device at the current time, then
        /// recomputes the dashboard.
        /// </summary>
        protected void ASPxButtonManualValues_Click(object sender, EventArgs e)
        {
            // A device is required because its id is parsed into the record's IdDevices.
            if (ASPxComboBoxDevice.Value == null)
            {
                ShowAlertBox(Resx.MustChooseDevice, "Error", "");
                return;
            }

            // Convert.ToInt32 turns an empty (null) spin edit value into 0.
            TimeTrackLogic.Logic.Database.AddCountPeopleManualValueDto(new CountPeopleManualValueDto() 
            { 
                IdDevices = Guid.Parse(ASPxComboBoxDevice.Value.ToString()),
                Date = DateTime.Now,
                NumberEntries = Convert.ToInt32(ASPxSpinEditnumberEntries.Value),
                NumberExits = Convert.ToInt32(ASPxSpinEditnumberExits.Value)
            });


            // Clearing the device means a new choice is needed before the next manual entry passes
            // the check above.
            ASPxComboBoxDevice.Value = null;

            ShowAlertBox(Resx.SuccessfullyAdded, "Success", "");

            RefreshData();
        }
    }
}

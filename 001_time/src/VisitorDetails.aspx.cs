/*
 * Backs a DevExpress detail page that creates or edits one visitor or sport client, together with
 * its card, login, photo, groups, sport access zones and plates. Page_Load first checks the
 * permission and licence that match the "option" and "idVisitor" query values. On the first GET it
 * resets the controls with InitData and then either loads the stored visitor with
 * LoadVisitorDetails or starts a new VisitorDto marked IsNew. The DTOs and row lists live in
 * session-backed properties, so later postbacks and grid callbacks work on the same objects.
 * ButtonSave_Click copies the form into the DTO, adds or updates the visitor, and then brings the
 * card, user, picture and group rows in line with the form. The grid handlers, by contrast, write
 * each row change to the database at once.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI.WebControls;
using DataLayer;
using DevExpress.Web;
using log4net;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

#endregion

public partial class VisitorDetails : BasePageExtended
{
    /// <summary>
    /// Visitor being edited, held through GetSessionValue/SetSessionValue under "VisitorDetailsDto"
    /// so postbacks and callbacks see the DTO loaded or created on the first request; save and grid
    /// handlers read its IdVisitors and IsNew from here.
    /// </summary>
    public VisitorDto VisitorDetailsDto
    {
        get { return GetSessionValue<VisitorDto>("VisitorDetailsDto"); }

        set { SetSessionValue("VisitorDetailsDto", value); }
    }

    /// <summary>
    /// First card requisition of the visitor, or null when there is none; ButtonSave_Click uses
    /// null versus non-null, together with the card number box, to choose between adding, updating
    /// or deleting the card.
    /// </summary>
    public VisitorCardRequisitionDto VisitorCardRequisitionDto
    {
        get { return GetSessionValue<VisitorCardRequisitionDto>("VisitorCardRequisitionDto"); }

        set { SetSessionValue("VisitorCardRequisitionDto", value); }
    }

    /// <summary>
    /// Login account linked to the visitor, or null; its null state and the login box decide
    /// whether saving adds, updates or deletes the account.
    /// </summary>
    public UserDto VisitorUserDto
    {
        get { return GetSessionValue<UserDto>("VisitorUserDto"); }

        set { SetSessionValue("VisitorUserDto", value); }
    }

    /// <summary>
    /// Group memberships as loaded from the database; ButtonSave_Click compares the list box
    /// selection against this baseline to work out which memberships to add and which to delete.
    /// </summary>
    public List<GroupVisitorDto> GroupVisitorListDto
    {
        get { return GetSessionValue<List<GroupVisitorDto>>("GroupVisitorListDto"); }

        set { SetSessionValue("GroupVisitorListDto", value); }
    }

    /// <summary>
    /// Options for the IdType combo of the access zone grid; only FillTypeCombo assigns it,
    /// according to the row's Type, and BindVisitorSportAccessZone hands the same list to the
    /// IdType column.
    /// </summary>
    public List<GenericDto> GenericListDto
    {
        get { return GetSessionValue<List<GenericDto>>("GenericListDto"); }

        set { SetSessionValue("GenericListDto", value); }
    }

    /// <summary>
    /// Rows shown in the sport access zone grid; the grid handlers keep this list in step with the
    /// database after every insert, update or delete.
    /// </summary>
    public BindingList<VisitorSportAccessZoneDto> VisitorSportAccessZoneListDto
    {
        get { return GetSessionValue<BindingList<VisitorSportAccessZoneDto>>("VisitorSportAccessZoneListDto"); }

        set { SetSessionValue("VisitorSportAccessZoneListDto", value); }
    }

    /// <summary>
    /// Rows shown in the plate grid, kept in step with the database by the plate handlers in the
    /// same way as the access zone list.
    /// </summary>
    public BindingList<PlateDto> PlateListDto
    {
        get { return GetSessionValue<BindingList<PlateDto>>("PlateListDto"); }

        set { SetSessionValue("PlateListDto", value); }
    }

    /// <summary>
    /// Page mode from the query string: "1" (also the default when absent) for visitors, "2" for
    /// sport clients, anything else for access control schedules; it picks the permission, the
    /// licence check and the header texts.
    /// </summary>
    private string option;

    private void Page_Load(object sender, EventArgs e)
    {
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";

        // Validar se é adição ou edição
        bool isNew = (Request.QueryString["idVisitor"] == null ||
                      Request.QueryString["idVisitor"].ToString() == "-1");

        // Permission depends on mode and on whether a record is being created; e.g. option "2"
        // with idVisitor=-1 checks idFunctionsPortalAccessSportClientsCreate, while any mode other
        // than "1" or "2" uses the schedules function whatever isNew is.
        Guid idFunctions = option == "1" ? (isNew ? Oids.idFunctionsPortalAccessVisitorsNew : Oids.idFunctionsPortalAccessVisitorsEdit) :
                           option == "2" ? (isNew ? Oids.idFunctionsPortalAccessSportClientsCreate : Oids.idFunctionsPortalAccessSportClientsUpdate) :
                           Oids.idFunctionsPortalAccessAccessControlSchedules;

        // Verificar se o módulo está ativo
        bool isEnabled = option == "1" ? (TimeTrackLogic?.fLicence?.ModuleVisitors ?? false) :
                         option == "2" ? (TimeTrackLogic?.fLicence?.ModuleSport ?? false)    : true;

        // Licence flag is the visitors module for option "1", the sport module for "2" and true
        // otherwise, with a missing logic or licence object counting as disabled; when
        // ValidateUserAccess returns false the request stops before labels or grids are touched.
        if (!ValidateUserAccess(idFunctions, isEnabled)) return;

        // Runs on every request, postbacks included, because it sits outside the first-load check
        // below.
        loadLanguageResources();

        // Only the first GET initialises and loads; on postbacks the controls keep their posted
        // values and the session keeps the DTOs.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("Visitors");

            UpdateTempPath();

            // InitData runs before loading because it fills the document combo, card profile combo
            // and group list box that LoadVisitorDetails then selects values in, and it replaces
            // the session lists with empty ones.
            InitData();
            try
            {
                if (!isNew)
                {
                    // Guid.Parse throws on a malformed idVisitor; the catch below logs that and
                    // sends the user back to the visitor list.
                    VisitorDetailsDto = TimeTrackLogic.Logic.Database.GetVisitorDto(Guid.Parse(Request.QueryString["idVisitor"].ToString()));

                    LoadVisitorDetails();
                }
                else
                {
                    // A new visitor starts as an empty DTO; IsNew is what makes ButtonSave_Click
                    // call AddVisitorDto instead of UpdateVisitorDto.
                    VisitorDetailsDto = new VisitorDto
                    {
                        IsNew = true
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error in page load of add new Visitor: " + ex.Message, ex);

                Page.Response.Redirect("VisitorList.aspx");
            }
        }

        // Both grids are rebound on every request, after any load above, because a control's
        // DataSource is not kept between requests and the grid handlers need their rows on each
        // callback.
        BindVisitorSportAccessZone();
        BindPlate();
    }

    private void BindVisitorSportAccessZone()
    {
        // Combo columns are found by FieldName; a grid without such a column simply skips that
        // step.
        var dgccAccessZones =
            ASPxGridViewVisitorSportAccessZone.Columns
                                         .OfType<GridViewDataComboBoxColumn>()
                                         .FirstOrDefault(c => c.FieldName == "IdAccessZones");

        if (dgccAccessZones != null)
        {
            dgccAccessZones.PropertiesComboBox.DataSource = Database.GetAllAccessZoneDto(true);
        }

        var dgccType =
            ASPxGridViewVisitorSportAccessZone.Columns
                                         .OfType<GridViewDataComboBoxColumn>()
                                         .FirstOrDefault(c => c.FieldName == "Type");

        if (dgccType != null)
        {
            // The Type column's values are the ones FillTypeCombo later maps ("1" to "4") to a
            // list of IdType options.
            dgccType.PropertiesComboBox.DataSource = SportAccessZoneTypeDto.GetData(); ;
        }

        var dgccIdType =
            ASPxGridViewVisitorSportAccessZone.Columns
                                         .OfType<GridViewDataComboBoxColumn>()
                                         .FirstOrDefault(c => c.FieldName == "IdType");

        if (dgccIdType != null)
        {
            // GenericListDto is assigned only in FillTypeCombo, so this column shows whatever list
            // the last Type selection produced in this session.
            dgccIdType.PropertiesComboBox.DataSource = GenericListDto;
        }

        // Rows are bound only when the session list exists; InitData and LoadVisitorDetails both
        // create it.
        if (VisitorSportAccessZoneListDto != null)
        {
            ASPxGridViewVisitorSportAccessZone.DataSource = VisitorSportAccessZoneListDto;
            ASPxGridViewVisitorSportAccessZone.DataBind();
        }
    }

    /// <summary>
    ///     Method used for language manipulation
    /// </summary>
    private void loadLanguageResources()
    {
        try
        {
            // Only modes "1" and "2" set the header, breadcrumb and active menu; other modes keep
            // what the markup and base page provide.
            if (option == "1")
            {
                PageHeaderLabel.Text = Resx.Visitors;
                UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
                SetActiveMenuItems("ParentVisitors", "VisitorList");
            }
            else if (option == "2")
            {
                PageHeaderLabel.Text = Resx.Clients;
                UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
                SetActiveMenuItems("ParentSport", "ClientList");
            }

            ConfigureGridResources(ASPxGridViewVisitorSportAccessZone);
            ConfigureGridResources(ASPxGridViewPlate);

            PageHeaderLabel.Text = Resx.Visitors;

            // The asterisk marks the two fields ButtonSave_Click requires, Number and Name.
            ASPxLabelNum.Text = "*" + Resx.Number + ":";

            ASPxLabelName.Text = "*" + Resx.Name + ":";

            ASPxLabelGender.Text = Resx.Gender + ":";

            ASPxLabelDateBirth.Text = Resx.Birthdate + ":";

            ASPxLabeAge.Text = Resx.Age + ":";

            ASPxLabelAgeShow.Text = Resx.Years;

            ASPxLabelFiscalNumber.Text = Resx.FiscalNumber + ":";

            ASPxLabelIdentityTicketType1.Text = Resx.IdentificationsType + ":";

            ASPxLabelIdentityTicket.Text = Resx.IdentificationNo + ":";

            ASPxLabelAddress.Text = Resx.Address + ":";

            ASPxLabelNotas.Text = Resx.Notes + ":";

            ASPxLabelMobilePhone.Text = Resx.Mobile + ":";

            ASPxLabelHousePhone.Text = Resx.Phone + ":";

            ButtonSave.Text = Resx.Save;

            ButtonBack.Text = Resx.Back;

            ASPxLabel12.Text = Resx.Pin + ":";

            ASPxLabelL.Text = Resx.Login + ":";

            ASPxLabelP.Text = Resx.Password + ":";

            ASPxButtonDeleteVisitorSportAccessZone.Text = Resx.Delete;

            // Items are matched by value, but LoadVisitorDetails and SaveVisitorDetails read and
            // write Gender through SelectedIndex, so the item order has to keep index 0 for value
            // "0" and index 1 for value "1".
            for (int i = 0; i < ASPxRadioButtonListGender.Items.Count; i++)
            {
                if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("0"))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Male;
                }
                else if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("1"))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Female;
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged and the labels not yet reached keep their markup text.
            Log.Error("", ex);
        }
    }

    #region Methods

    /// <summary>
    /// Load Visitors details
    /// </summary>
    private void LoadVisitorDetails()
    {
        // One outer try: an exception on any step is logged, and the controls after that step stay
        // as InitData left them.
        try
        {

            ASPxSpinEditNumber.Value = VisitorDetailsDto.Number;
            ASPxTextBoxName.Text = VisitorDetailsDto.Name;
            ASPxMemoNotes.Text = VisitorDetailsDto.Observations;
            ASPxDateEditDateBirth.Date = VisitorDetailsDto.DateBirthDecrypt;
            // Age is counted in whole years from the stored birth date to now, shown in the same
            // label that InitData fills for the default date.
            ASPxLabelAgeShow.Text = Utils.CalculateYearsToDate(VisitorDetailsDto.DateBirthDecrypt, DateTime.Now).ToString();
            ASPxCheckBoxEnable.Checked = VisitorDetailsDto.Active;
            ASPxCheckBoxAllowAccess.Checked = VisitorDetailsDto.AllowAcess;
            // Gender is stored as the radio list index, see loadLanguageResources for the order
            // this needs.
            ASPxRadioButtonListGender.SelectedIndex = VisitorDetailsDto.Gender;
            ASPxCheckBoxAllowMasterAssociation.Checked = VisitorDetailsDto.AllowMasterAssociation;
            ASPxCheckBoxAllowNegativeBalance.Checked = VisitorDetailsDto.AllowNegativeBalance;
            // The notes memo shows ObservationsDecrypt; SaveVisitorDetails writes the memo text
            // back to both Observations and ObservationsDecrypt.
            ASPxMemoNotes.Text = VisitorDetailsDto.ObservationsDecrypt;
            ASPxComboBoxIdentityTicketType1.Value = VisitorDetailsDto.IdDocuments;
            ASPxTextBoxIdentityTicket.Text = VisitorDetailsDto.DocNumberDecrypt;
            ASPxTextBoxFiscalNumber.Text = VisitorDetailsDto.FiscalNumberDecrypt;
            ASPxTextBoxHousePhone.Text = VisitorDetailsDto.PhoneDecrypt;
            ASPxTextBoxMobilePhone.Text = VisitorDetailsDto.CellphoneDecrypt;
            ASPxTextBoxEmail.Text = VisitorDetailsDto.EmailDecrypt;
            ASPxTextBoxMaritalStatus.Text = VisitorDetailsDto.MaritalStatusDecrypt;
            ASPxTextBoxEmergencyContact.Text = VisitorDetailsDto.EmergencyNameDecrypt;
            ASPxTextBoxEmergencyContactNumber.Text = VisitorDetailsDto.EmergencyPhoneDecrypt;
            ASPxMemoAddress.Text = VisitorDetailsDto.AddressDecrypt;
            ASPxTextBoxCompany.Text = VisitorDetailsDto.CompanyDecrypt;
            ASPxTextBoxProfession.Text = VisitorDetailsDto.ProfessionDecrypt;
            ASPxTextBoxPin.Text = VisitorDetailsDto.Password;
            // Master is kept as an int: the box is checked only for 1, and SaveVisitorDetails
            // writes 1 or 0 back.
            ASPxCheckBoxCardMaster.Checked = VisitorDetailsDto.Master == 1;
            ASPxCheckBoxRandomQrCode.Checked = VisitorDetailsDto.GenerateRandomQrcode;
            // Sport extended
            ASPxDateEditRegisterDate.Date = VisitorDetailsDto.RegisterDateDecrypt;
            ASPxTextBoxProtocol.Text = VisitorDetailsDto.ProtocolDecrypt;
            ASPxTextBoxPackage.Text = VisitorDetailsDto.PackageDecrypt;
            ASPxTextBoxFamily.Text = VisitorDetailsDto.FamilyDecrypt;
            ASPxTextBoxWeight.Text = VisitorDetailsDto.WeightDecrypt;
            ASPxTextBoxHealth.Text = VisitorDetailsDto.HealthObservationsDecrypt;
            ASPxTextBoxPersonalTrainerName.Text = VisitorDetailsDto.PersonalTrainerNameDecrypt;
            ASPxTextBoxPersonalTrainerSchedule.Text = VisitorDetailsDto.PersonalTrainerScheduleDecrypt;
            ASPxTextBoxGoals.Text = VisitorDetailsDto.GoalsDecrypt;
            ASPxDateEditMonthlyPayment.Date = VisitorDetailsDto.MonthlyPaymentDecrypt;
            ASPxDateEditLastPayment.Date = VisitorDetailsDto.LastPaymentDecrypt;
            ASPxDateEditAnnuity.Date = VisitorDetailsDto.AnnuityDecrypt;
            ASPxTextBoxPreferences.Text = VisitorDetailsDto.PreferencesDecrypt;

            // Only the first requisition is used, and the null-conditional call turns a null list
            // into a null requisition.
            VisitorCardRequisitionDto = Database.GetVisitorCardRequisitionListDtoByVisitor(VisitorDetailsDto.IdVisitors)?.FirstOrDefault();
            if (VisitorCardRequisitionDto != null)
            {
                ASPxCheckBoxCardEnable.Checked = true;
                ASPxTextBoxCardNumber.Text = VisitorCardRequisitionDto.CardNumber;
                ASPxTextBoxCardInternalNumber.Text = VisitorCardRequisitionDto.OriginalNumber;
                ASPxDateEditCardExpirationDate.Date = VisitorCardRequisitionDto.ExpiringDate;
                ASPxComboBoxCardProfile.Value = VisitorCardRequisitionDto.IdCardProfile;
            }

            // The login account is looked up by the visitor id; only its username is shown, and
            // the password box stays empty so that a save with no new password keeps the stored
            // hash.
            VisitorUserDto = Database.GetUserDto(null, "", "", null, VisitorDetailsDto.IdVisitors);
            if (VisitorUserDto != null)
            {
                ASPxTextBoxL.Text = VisitorUserDto.Username;
            }

            // The session lists are rebuilt from the database here, replacing the empty ones
            // InitData made, and then bound at once.
            PlateListDto = new BindingList<PlateDto>(Database.GetPlateListDtoByVisitor(VisitorDetailsDto.IdVisitors));

            VisitorSportAccessZoneListDto = new BindingList<VisitorSportAccessZoneDto>(Database.GetVisitorSportAccessZoneListDtoByVisitor(VisitorDetailsDto.IdVisitors));

            GroupVisitorListDto = Database.GetGroupVisitorListDtoByVisitor(VisitorDetailsDto.IdVisitors);

            BindVisitorSportAccessZone();

            ASPxListBox listBox = GetListBoxAccessGroup();

            if (listBox != null)
            {
                listBox.UnselectAll();

                // A hash set of the member group ids gives fast lookups while every list box item
                // is marked selected or not; each item's Value is cast to Guid, so a non-Guid
                // value throws and lands in the outer catch.
                HashSet<Guid> idGroupsHash = new HashSet<Guid>(GroupVisitorListDto.Select(x => x.IdGroups));

                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    Guid value = (Guid)listBox.Items[i].Value;
                    listBox.Items[i].Selected = idGroupsHash.Contains(value);
                }
            }

            #region Load Image


            try
            {
                // The picture has its own try, so a failure here is logged without losing the
                // fields loaded above.
                var visitorPictureDto = TimeTrackLogic.Logic.Database.GetVisitorPictureDtoByVisitor(VisitorDetailsDto.IdVisitors);

                // Only a stored picture with bytes is used; otherwise the default image set by
                // InitData stays.
                if (visitorPictureDto != null && visitorPictureDto.ImageBytes != null && visitorPictureDto.ImageBytes.Length > 0)
                {
                    using (var visitorBitmap = Utils.Bytes2Bitmap(visitorPictureDto.ImageBytes))
                    {
                        if (visitorBitmap != null)
                        {
                            var scaledImage = Utils.ScaleImage(visitorBitmap, out _);

                            // File name is the stored ImageName or, if empty, "v_" plus the number
                            // box text; e.g. number 42 gives "v_42.jpg" under PicturesPath.
                            sessionPhotoFileName = string.IsNullOrEmpty(visitorPictureDto.ImageName) ? $"v_{ASPxSpinEditNumber.Text}.jpg" : visitorPictureDto.ImageName;

                            var picturePath = Path.Combine(TimeTrackLogic.PicturesPath, sessionPhotoFileName);

                            // The file is written only when it does not exist yet, so an existing
                            // file with the same name is reused as it is; write errors are logged
                            // and the URL is still set.
                            if (!File.Exists(picturePath))
                            {
                                try
                                {
                                    scaledImage.Save(picturePath);
                                }
                                catch (System.Runtime.InteropServices.ExternalException exGdi)
                                {
                                    Log.Error($"Error saving image file (GDI+): {picturePath}", exGdi);
                                }
                                catch (Exception saveEx)
                                {
                                    Log.Error("Unexpected error while saving image file.", saveEx);
                                }
                            }

                            // Random query value that makes each load a distinct URL: a Guid's 16
                            // bytes encode to 24 Base64 characters ending in "==", which leaves 22
                            // characters after "=" is removed, fewer if any "+" is removed.
                            var idToRefresh = Guid.NewGuid();
                            var base64Guid = Convert.ToBase64String(idToRefresh.ToByteArray());

                            base64Guid = base64Guid.Replace("=", "");

                            base64Guid = base64Guid.Replace("+", "");

                            string imageUrl = TimeTrackLogic.PicturesUrl + sessionPhotoFileName + "?r=" + base64Guid;

                            ASPxImagePhoto.ImageUrl = imageUrl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error creating pictures directory or save file!", ex);
            }
            #endregion
        }
        catch (Exception ex)
        {
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Init Data
    /// </summary>
    private void InitData()
    {
        // New visitors default to 1 January 2000 as birth date, and the age label is computed from
        // that date.
        ASPxDateEditDateBirth.Date = new DateTime(2000, 1, 1).Date;
        ASPxLabelAgeShow.Text = Utils.CalculateYearsToDate(ASPxDateEditDateBirth.Date, DateTime.Now).ToString();

        // Resets the photo state so that ButtonSave_Click stores no picture unless SavePostedFile
        // runs for this visitor.
        sessionPhotoFileName = string.Empty;
        sessionPhotoChanged = false;

        // Next number is the highest stored number plus one, raised to the configured minimum;
        // e.g. highest 5 and minimum 100 gives 100, while highest 150 gives 151.
        var visitorNumber = TimeTrackLogic.Logic.Database.GetMaxVisitorNumber() + 1;

        if (visitorNumber < ParametersDto.MinIntervalVisitors)
        {
            visitorNumber = ParametersDto.MinIntervalVisitors;
        }

        ASPxSpinEditNumber.Value = visitorNumber;

        ASPxImagePhoto.ImageUrl = "../Content/Images/svg/Imagem_default.svg";

        // Items are cleared before binding so repeated initialisation does not add the same
        // entries twice.
        ASPxComboBoxIdentityTicketType1.Items.Clear();
        ASPxComboBoxIdentityTicketType1.DataSource = Database.GetAllDocumentDto(true);
        ASPxComboBoxIdentityTicketType1.DataBind();

        ASPxComboBoxCardProfile.Items.Clear();
        ASPxComboBoxCardProfile.DataSource = Database.GetAllCardProfileDto();
        ASPxComboBoxCardProfile.DataBind();

        ASPxListBox listBox = GetListBoxAccessGroup();

        if (listBox != null)
        {
            listBox.Items.Clear();
            // The group list box is filled from AuxiliarTables.Groups; LoadVisitorDetails and
            // ButtonSave_Click read its item values as group Guids.
            listBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Groups;
            listBox.DataBind();
        }
        // Empty session lists and null card or user make a new visitor start with nothing
        // attached.
        VisitorSportAccessZoneListDto = new BindingList<VisitorSportAccessZoneDto>();
        PlateListDto = new BindingList<PlateDto>();
        VisitorCardRequisitionDto = null;
        VisitorUserDto = null;
        GroupVisitorListDto = new List<GroupVisitorDto>();
    }

    /// <summary>
    /// Get ListBox Access Group
    /// </summary>
    private ASPxListBox GetListBoxAccessGroup()
    {
        // The list box sits inside the drop-down edit's template, so it is found by id; the cast
        // yields null when it is not found, and callers check for that.
        return (ASPxListBox)ASPxDropDownEditAccessGroup.FindControl("ASPxListBoxAccessGroup");
    }

    #endregion

    protected void ASPxButtonSelectDeps_OnClick(object sender, EventArgs e)
    {
    }

    protected void ButtonLocalizar_Click(object sender, EventArgs e)
    {
    }

    #region Image Pedals

    /// <summary>
    /// Delete picture
    /// </summary>
    protected void ButtonApagar_Click(object sender, EventArgs e)
    {
        // Clearing the file name makes ButtonSave_Click skip storing a picture even after an
        // upload; the stored picture itself is left as it is.
        ASPxImagePhoto.ImageUrl = "../Content/Images/svg/Imagem_default.svg";
        sessionPhotoFileName = string.Empty;
    }

    protected void ASPxCallbackPanel1_Callback(object sender, CallbackEventArgsBase e)
    {
        // Refreshes the photo inside the callback panel with the URL that SavePostedFile built for
        // the latest upload.
        ASPxImage imageUserRow = (ASPxImage)((ASPxCallbackPanel)sender).FindControl("ASPxImagePhoto");
        imageUserRow.ImageUrl = sessionPhotoPath;
    }

    #endregion

    #region Save Visitor Details

    /// <summary>
    /// Save Visitor Details
    /// </summary>
    private void SaveVisitorDetails()
    {
        // Only copies form values into the session DTO and writes nothing to the database; an
        // exception is logged, and ButtonSave_Click goes on with whatever fields were copied
        // before it.
        try
        {
            // Convert.ToInt32 turns a null spin value into 0; ButtonSave_Click rejects an empty
            // number box before this runs.
            VisitorDetailsDto.Number = Convert.ToInt32(ASPxSpinEditNumber.Value);
            VisitorDetailsDto.Name = ASPxTextBoxName.Text;
            VisitorDetailsDto.Observations = ASPxMemoNotes.Text;
            VisitorDetailsDto.DateBirthDecrypt = ASPxDateEditDateBirth.Date;
            VisitorDetailsDto.Active = ASPxCheckBoxEnable.Checked;
            VisitorDetailsDto.AllowAcess = ASPxCheckBoxAllowAccess.Checked;
            VisitorDetailsDto.Gender = ASPxRadioButtonListGender.SelectedIndex;
            VisitorDetailsDto.AllowMasterAssociation = ASPxCheckBoxAllowMasterAssociation.Checked;
            VisitorDetailsDto.AllowNegativeBalance = ASPxCheckBoxAllowNegativeBalance.Checked;
            VisitorDetailsDto.ObservationsDecrypt = ASPxMemoNotes.Text;
            // An empty document combo stores Guid.Empty; a value that is not Guid text throws and
            // is caught below.
            VisitorDetailsDto.IdDocuments = ASPxComboBoxIdentityTicketType1.Value != null ? Guid.Parse(ASPxComboBoxIdentityTicketType1.Value.ToString()) : Guid.Empty;
            VisitorDetailsDto.DocNumberDecrypt = ASPxTextBoxIdentityTicket.Text;
            VisitorDetailsDto.FiscalNumberDecrypt = ASPxTextBoxFiscalNumber.Text;
            VisitorDetailsDto.PhoneDecrypt = ASPxTextBoxHousePhone.Text;
            VisitorDetailsDto.CellphoneDecrypt = ASPxTextBoxMobilePhone.Text;
            VisitorDetailsDto.EmailDecrypt = ASPxTextBoxEmail.Text;
            VisitorDetailsDto.MaritalStatusDecrypt = ASPxTextBoxMaritalStatus.Text;
            VisitorDetailsDto.EmergencyNameDecrypt = ASPxTextBoxEmergencyContact.Text;
            VisitorDetailsDto.EmergencyPhoneDecrypt = ASPxTextBoxEmergencyContactNumber.Text;
            VisitorDetailsDto.AddressDecrypt = ASPxMemoAddress.Text;
            VisitorDetailsDto.CompanyDecrypt = ASPxTextBoxCompany.Text;
            VisitorDetailsDto.ProfessionDecrypt = ASPxTextBoxProfession.Text;
            VisitorDetailsDto.Password = ASPxTextBoxPin.Text;
            // Written back as 1 or 0, matching the check LoadVisitorDetails does against 1.
            VisitorDetailsDto.Master = ASPxCheckBoxCardMaster.Checked ? 1 : 0;
            VisitorDetailsDto.GenerateRandomQrcode = ASPxCheckBoxRandomQrCode.Checked;
            // Sport extended
            VisitorDetailsDto.RegisterDateDecrypt = ASPxDateEditRegisterDate.Date;
            VisitorDetailsDto.ProtocolDecrypt = ASPxTextBoxProtocol.Text;
            VisitorDetailsDto.PackageDecrypt = ASPxTextBoxPackage.Text;
            VisitorDetailsDto.FamilyDecrypt = ASPxTextBoxFamily.Text;
            VisitorDetailsDto.WeightDecrypt = ASPxTextBoxWeight.Text;
            VisitorDetailsDto.HealthObservationsDecrypt = ASPxTextBoxHealth.Text;
            VisitorDetailsDto.PersonalTrainerNameDecrypt = ASPxTextBoxPersonalTrainerName.Text;
            VisitorDetailsDto.PersonalTrainerScheduleDecrypt = ASPxTextBoxPersonalTrainerSchedule.Text;
            VisitorDetailsDto.GoalsDecrypt = ASPxTextBoxGoals.Text;
            VisitorDetailsDto.MonthlyPaymentDecrypt = ASPxDateEditMonthlyPayment.Date;
            VisitorDetailsDto.LastPaymentDecrypt = ASPxDateEditLastPayment.Date;
            VisitorDetailsDto.AnnuityDecrypt = ASPxDateEditAnnuity.Date;
            VisitorDetailsDto.PreferencesDecrypt = ASPxTextBoxPreferences.Text;
        }
        catch (Exception ex)
        {
            Log.Error("Error saving visitor details", ex);
        }
    }

    #endregion

    #region Save Visitor Data

    /// <summary>
    /// Button Save Visitor Details
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // Number and Name are the only required fields, matching the asterisks set in
        // loadLanguageResources.
        if (ASPxSpinEditNumber.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNumberField, "Warning", "");

            return;
        }

        if (ASPxTextBoxName.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNameField, "Warning", "");

            return;
        }

        // Number must be unique: if the first visitor found with this number is another visitor,
        // the save stops; e.g. editing visitor A with its own number 7 finds A and passes, while a
        // new visitor with number 7 finds A and is refused.
        List<VisitorDto> visitorListDto = Database.GetVisitorListDtoByNumber(SharedUtils.GetInt(ASPxSpinEditNumber.Value, 0));

        if (visitorListDto != null && visitorListDto.Count > 0)
        {
            if (visitorListDto.FirstOrDefault().IdVisitors != VisitorDetailsDto.IdVisitors)
            {
                ShowAlertBox(Resx.VisitorNumberAlreadyExists, "Error", "");

                return;
            }
        }

        // Form values are copied into the DTO only after validation, so a refused save leaves the
        // session DTO as it was.
        SaveVisitorDetails();

        bool visitorSaveSuccess = false;

        // A failed add shows an error and returns; a failed update leaves visitorSaveSuccess
        // false, which skips every step below.
        if (VisitorDetailsDto.IsNew)
        {
            if (TimeTrackLogic.Logic.Database.AddVisitorDto(VisitorDetailsDto))
            {
                visitorSaveSuccess = true;
            }
            else
            {
                ShowAlertBox(Resx.ErrorChangingTheData, "Error", "");

                return;
            }
        }
        else if (TimeTrackLogic.Logic.Database.UpdateVisitorDto(VisitorDetailsDto))
        {
            visitorSaveSuccess = true;
        }

        if (visitorSaveSuccess)
        {
            #region Insert or update VisitorCardRequisitionDto

            // Card rules: a card number with no existing requisition (or a new visitor) creates
            // one; an empty number with an existing requisition deletes it; a number with an
            // existing requisition updates it; no number and no requisition does nothing.
            if ((VisitorDetailsDto.IsNew || VisitorCardRequisitionDto == null) && !string.IsNullOrEmpty(ASPxTextBoxCardNumber.Text))
            {
                // New requisitions fall back to Oids.idCardProfile when no profile is chosen,
                // start with Balance "0" and take the current time as requisition date.
                VisitorCardRequisitionDto = new VisitorCardRequisitionDto
                {
                    CardNumber = ASPxTextBoxCardNumber.Text,
                    OriginalNumber = ASPxTextBoxCardInternalNumber.Text,
                    ExpiringDate = ASPxDateEditCardExpirationDate.Date,
                    IdCardProfile = ASPxComboBoxCardProfile.Value != null ? Guid.Parse(ASPxComboBoxCardProfile.Value.ToString()) : Oids.idCardProfile,
                    IdVisitor = VisitorDetailsDto.IdVisitors,
                    IdDevicesType = Oids.idDevicesType,
                    Balance = "0",
                    RequisitionDate = DateTime.Now
                };

                Database.AddVisitorCardRequisitionDto(VisitorCardRequisitionDto);

                // The id the requisition holds after AddVisitorCardRequisitionDto is copied onto
                // the visitor, which needs a second UpdateVisitorDto.
                VisitorDetailsDto.IdVisitorCardRequisition = VisitorCardRequisitionDto.IdVisitorCardRequisition;

                Database.UpdateVisitorDto(VisitorDetailsDto);
            }
            else if (VisitorCardRequisitionDto != null && string.IsNullOrEmpty(ASPxTextBoxCardNumber.Text))
            {
                Database.DeleteVisitorCardRequisitionDto(VisitorCardRequisitionDto.IdVisitorCardRequisition);
            }
            else if (VisitorCardRequisitionDto != null && !string.IsNullOrEmpty(ASPxTextBoxCardNumber.Text))
            {
                VisitorCardRequisitionDto.CardNumber = ASPxTextBoxCardNumber.Text;
                VisitorCardRequisitionDto.OriginalNumber = ASPxTextBoxCardInternalNumber.Text;
                VisitorCardRequisitionDto.ExpiringDate = ASPxDateEditCardExpirationDate.Date;
                VisitorCardRequisitionDto.IdCardProfile = ASPxComboBoxCardProfile.Value != null ? Guid.Parse(ASPxComboBoxCardProfile.Value.ToString()) : Oids.idCardProfile;

                Database.UpdateVisitorCardRequisitionDto(VisitorCardRequisitionDto);
            }

            #endregion

            #region Insert or update UserDto

            // Login rules: creating an account needs both login and password; an empty login with
            // an existing account deletes it; otherwise the username is updated, and the password
            // only when one was typed.
            if ((VisitorDetailsDto.IsNew || VisitorUserDto == null) && !string.IsNullOrEmpty(ASPxTextBoxL.Text) && !string.IsNullOrEmpty(ASPxTextBoxP.Text))
            {
                // New accounts copy the visitor's name and active flag, store the password as
                // GetMd5Hash output and point IdEmployees at Oids.idEmployee.
                VisitorUserDto = new UserDto
                {
                    IdVisitors = VisitorDetailsDto.IdVisitors,
                    Name = VisitorDetailsDto.Name,
                    Active = VisitorDetailsDto.Active,
                    Username = ASPxTextBoxL.Text,
                    Password = SharedUtils.GetMd5Hash(ASPxTextBoxP.Text),
                    IdEmployees = Oids.idEmployee
                };

                Database.AddUserDto(VisitorUserDto);
            }
            else if (VisitorUserDto != null && string.IsNullOrEmpty(ASPxTextBoxL.Text))
            {
                Database.DeleteUserDto(VisitorUserDto.IdUsers);
            }
            else if (VisitorUserDto != null && !string.IsNullOrEmpty(ASPxTextBoxL.Text))
            {
                VisitorUserDto.Username = ASPxTextBoxL.Text;

                if (!string.IsNullOrEmpty(ASPxTextBoxP.Text)) //Se foi informado insira , se não deixa o mesmo
                {
                    VisitorUserDto.Password = SharedUtils.GetMd5Hash(ASPxTextBoxP.Text);
                }

                Database.UpdateUserDto(VisitorUserDto);
            }

            #endregion

            #region Save Image

            // A picture is stored only after an upload in this page (sessionPhotoChanged) and
            // while a file name is set; the bytes are read back from the file SavePostedFile wrote
            // under PicturesPath.
            if (sessionPhotoChanged && sessionPhotoFileName != string.Empty)
            {
                byte[] imageBytes = Utils.Bitmap2Bytes(DevExpress.Utils.Controls.ImageHelper.LoadImageFromFileEx(Path.Combine(TimeTrackLogic.PicturesPath, sessionPhotoFileName)) as Bitmap);

                // A new visitor cannot have a stored picture yet, so the lookup is skipped and a
                // picture row is added.
                VisitorPictureDto visitorPictureDto = VisitorDetailsDto.IsNew ? null : TimeTrackLogic.Logic.Database.GetVisitorPictureDtoByVisitor(VisitorDetailsDto.IdVisitors);

                if (visitorPictureDto == null)
                {
                    visitorPictureDto = new VisitorPictureDto()
                    {
                        IdVisitors = VisitorDetailsDto.IdVisitors,
                        ImageBytes = imageBytes,
                        ImageName = sessionPhotoFileName
                    };

                    TimeTrackLogic.Logic.Database.AddVisitorPictureDto(visitorPictureDto);
                }
                else
                {
                    visitorPictureDto.ImageBytes = imageBytes;
                    visitorPictureDto.ImageName = sessionPhotoFileName;


                    TimeTrackLogic.Logic.Database.UpdateVisitorPictureDto(visitorPictureDto);
                }
            }
            #endregion

            #region Associate details to groups

            // Group membership is reconciled as set differences against the loaded list; e.g.
            // current {A, B} and selected {B, C} adds C and deletes A, and B is left alone.
            var accessGroupListBox = GetListBoxAccessGroup();
            if (accessGroupListBox != null)
            {
                HashSet<Guid> newSelectedGuids;

                // Item values may arrive as Guids or as text, so the list box's ValueType chooses
                // between a direct cast and Guid.Parse.
                if (accessGroupListBox.ValueType == typeof(Guid))
                {
                    newSelectedGuids = new HashSet<Guid>(accessGroupListBox.SelectedItems.Cast<ListEditItem>().Select(i => (Guid)i.Value));
                }
                else
                {
                    newSelectedGuids = new HashSet<Guid>(accessGroupListBox.SelectedItems.Cast<ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())));
                }

                // Conjunto atual
                HashSet<Guid> currentIdGroupsHash = new HashSet<Guid>(GroupVisitorListDto.Select(x => x.IdGroups));

                // Adiciona na lista o que está em newSelectedGuids mas não estava
                IEnumerable<Guid> toAdd = newSelectedGuids.Except(currentIdGroupsHash);

                // Remove na lista o que estava mas não está mais em newSelectedGuids
                IEnumerable<Guid> toRemove = currentIdGroupsHash.Except(newSelectedGuids);

                foreach (var idGroup in toAdd)
                {
                    TimeTrackLogic.Logic.Database.AddGroupVisitorDto(
                        new GroupVisitorDto
                        {
                            IdVisitors = VisitorDetailsDto.IdVisitors,
                            IdGroups = idGroup
                        }
                    );
                }

                foreach (var idGroup in toRemove)
                {
                    TimeTrackLogic.Logic.Database.DeleteGroupVisitor(VisitorDetailsDto.IdVisitors, idGroup);
                }
            }

            #endregion

            if (visitorSaveSuccess)
            {
                // For a new visitor the alert is given VisitorDetails.aspx with the new id, so the
                // record opens again in edit mode; an edited visitor goes back to
                // VisitorList.aspx.
                ShowAlertBox(Resx.DataChangesWithSuccess, "Success",
                    VisitorDetailsDto.IsNew
                        ? "VisitorDetails.aspx?idVisitor=" + VisitorDetailsDto.IdVisitors.ToString()
                        : "VisitorList.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ErrorProcessingUserCheckTheDataEnteredInTheUserDataTab, "Error", "");
            }
        }
    }

    #endregion

    #region Button Back

    /// <summary>
    /// Button Back
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("../Visitors/VisitorList.aspx");
    }

    #endregion

    #region Delete Visitors details

    /// <summary>
    /// Delete Photo
    /// </summary>
    protected void ASPxButtonDeletePhoto_Click(object sender, EventArgs e)
    {
        // Only a stored visitor has a picture row to delete; a new visitor's click does nothing.
        if (!VisitorDetailsDto.IsNew)
        {
            TimeTrackLogic.Logic.Database.DeleteVisitorPictureByVisitor(VisitorDetailsDto.IdVisitors);

            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.Photo), "Success", "");

            ASPxImagePhoto.ImageUrl = "../Content/Images/svg/Imagem_default.svg";
            sessionPhotoFileName = "Imagem_default.svg";
        }
    }

    #endregion

    #region Next Visitor

    /// <summary>
    /// Button Forward
    /// </summary>
    protected void ASPxButtonForward_Click(object sender, EventArgs e)
    {
        try
        {
            // Next visitor is looked up from the number box (0 when empty); with no next visitor
            // the page stays as it is.
            Guid? visitorId = Database.GetNextVisitorId(SharedUtils.GetInt(ASPxSpinEditNumber.Value, 0));

            if (visitorId.HasValue)
            {
                // Response.Redirect with one argument ends the response by throwing
                // ThreadAbortException, which the empty catch below lets pass without logging.
                Response.Redirect("~/Visitors/VisitorDetails.aspx?idVisitor=" + visitorId.ToString());
            }
        }
        catch (ThreadAbortException)
        {
        }
        catch (Exception ex)
        {
            Log.Error("Error on Detail Visitors - ASPxButtonForward_Click!", ex);
        }
    }
    #endregion

    #region Previous Visitors

    protected void ASPxButton34_Click(object sender, EventArgs e)
    {
        try
        {
            // Same as the forward button, but looking up the previous visitor by number.
            Guid? visitorId = Database.GetPreviousVisitorId(SharedUtils.GetInt(ASPxSpinEditNumber.Value, 0));

            if (visitorId.HasValue)
            {
                Response.Redirect("~/Visitors/VisitorDetails.aspx?idVisitor=" + visitorId.ToString());
            }
        }
        catch (ThreadAbortException)
        {

        }
        catch (Exception ex)
        {
            Log.Error("Error on Detail Visitors - ASPxButtonBack_Click!", ex);
        }
    }

    #endregion

    #region VisitorSportAccessZone Grid

    /// <summary>
    /// The row is written to the database at once, not on Save; the Guid casts need IdAccessZones
    /// and IdType set, which RowValidating enforces. Balance is taken from MonthEntries as text,
    /// e.g. 4 becomes "4".
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        var VisitorSportAccessZoneDto = new VisitorSportAccessZoneDto
        {
            IdVisitors = VisitorDetailsDto.IdVisitors,
            IdAccessZones = (Guid)e.NewValues["IdAccessZones"],
            Type = SharedUtils.GetInt(e.NewValues["Type"], 0),
            IdType = (Guid)e.NewValues["IdType"],
            StartDate = SharedUtils.GetDateTime(e.NewValues["StartDate"], false),
            EndDate = SharedUtils.GetDateTime(e.NewValues["EndDate"], false),
            DailyEntries = SharedUtils.GetInt(e.NewValues["DailyEntries"], 0),
            WeekEntries = SharedUtils.GetInt(e.NewValues["WeekEntries"], 0),
            MonthEntries = SharedUtils.GetInt(e.NewValues["MonthEntries"], 0),
            Balance = SharedUtils.GetInt(e.NewValues["MonthEntries"], 0).ToString()
        };

        TimeTrackLogic.Logic.Database.AddVisitorSportAccessZoneDto(VisitorSportAccessZoneDto);

        VisitorSportAccessZoneListDto.Add(VisitorSportAccessZoneDto);

        // Cancelling stops the grid's own data handling, since the row was already stored and
        // added to the session list; CancelEdit closes the edit form and the rebind shows the new
        // row.
        e.Cancel = true;

        ASPxGridViewVisitorSportAccessZone.CancelEdit();

        BindVisitorSportAccessZone();
    }

    /// <summary>
    /// Deletes from the database only when the key is found in the session list, then cancels the
    /// grid's own delete and rebinds.
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        Guid idToDelete = (Guid)e.Keys["IdVisitorsSportAccessZones"];

        var itemToRemove = VisitorSportAccessZoneListDto.FirstOrDefault(x => x.IdVisitorsSportAccessZones == idToDelete);
        if (itemToRemove != null)
        {
            TimeTrackLogic.Logic.Database.DeleteVisitorSportAccessZoneDto(idToDelete);

            VisitorSportAccessZoneListDto.Remove(itemToRemove);
        }

        e.Cancel = true;

        BindVisitorSportAccessZone();
    }

    /// <summary>
    /// Updates the matching session row in place and stores it; a key not in the list changes
    /// nothing, but the edit form still closes.
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        Guid idToUpdate = (Guid)e.Keys["IdVisitorsSportAccessZones"];

        var VisitorSportAccessZoneDto = VisitorSportAccessZoneListDto.FirstOrDefault(x => x.IdVisitorsSportAccessZones == idToUpdate);

        if (VisitorSportAccessZoneDto != null)
        {
            VisitorSportAccessZoneDto.IdAccessZones = (Guid)e.NewValues["IdAccessZones"];
            VisitorSportAccessZoneDto.Type = SharedUtils.GetInt(e.NewValues["Type"], 0);
            VisitorSportAccessZoneDto.IdType = (Guid)e.NewValues["IdType"];
            VisitorSportAccessZoneDto.StartDate = SharedUtils.GetDateTime(e.NewValues["StartDate"], false);
            VisitorSportAccessZoneDto.EndDate = SharedUtils.GetDateTime(e.NewValues["EndDate"], false);
            VisitorSportAccessZoneDto.DailyEntries = SharedUtils.GetInt(e.NewValues["DailyEntries"], 0);
            VisitorSportAccessZoneDto.WeekEntries = SharedUtils.GetInt(e.NewValues["WeekEntries"], 0);
            VisitorSportAccessZoneDto.MonthEntries = SharedUtils.GetInt(e.NewValues["MonthEntries"], 0);
            VisitorSportAccessZoneDto.Balance = SharedUtils.GetInt(e.NewValues["MonthEntries"], 0).ToString();

            TimeTrackLogic.Logic.Database.UpdateVisitorSportAccessZoneDto(VisitorSportAccessZoneDto);
        }

        e.Cancel = true;
        ASPxGridViewVisitorSportAccessZone.CancelEdit();

        BindVisitorSportAccessZone();
    }

    /// <summary>
    /// All five fields are required, which is what the Guid casts in RowInserting and RowUpdating
    /// depend on.
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        ValidateRequiredFields(sender as ASPxGridView, e,
            new[] { "StartDate", "EndDate", "IdAccessZones", "Type", "IdType" },
            "Campo obrigatório");
    }

    /// <summary>
    /// New rows start with today as both start and end date and one daily, weekly and monthly
    /// entry.
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
    {
        e.NewValues["StartDate"] = DateTime.Now.Date;
        e.NewValues["EndDate"] = DateTime.Now.Date;
        e.NewValues["DailyEntries"] = 1;
        e.NewValues["WeekEntries"] = 1;
        e.NewValues["MonthEntries"] = 1;
        e.NewValues["Balance"] = 0;
    }

    /// <summary>
    /// Deletes every selected row that is also in the session list, each one straight from the
    /// database; with no selection it only warns.
    /// </summary>
    protected void ASPxButtonDeleteVisitorSportAccessZone_Click(object sender, EventArgs e)
    {
        try
        {
            var selectedIDs = ASPxGridViewVisitorSportAccessZone.GetSelectedFieldValues("IdVisitorsSportAccessZones");
            if (selectedIDs.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var id in selectedIDs)
            {
                Guid idToDelete = Guid.Parse(id.ToString());

                var itemToRemove = VisitorSportAccessZoneListDto.FirstOrDefault(x => x.IdVisitorsSportAccessZones == idToDelete);
                if (itemToRemove != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteVisitorSportAccessZoneDto(idToDelete);

                    VisitorSportAccessZoneListDto.Remove(itemToRemove);
                }
            }

            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.CityOfWork), "Success", "");

            BindVisitorSportAccessZone();
        }
        catch (Exception ex)
        {
            Log.Error("Error delete VisitorSportAccessZone! ", ex);
        }
    }

    #endregion

    #region Images Methods

    /// <summary>
    /// The returned URL (or an empty string) goes back to the client as the upload's callback data.
    /// </summary>
    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }

    /// <summary>
    /// Method that saves the image of the visitor
    /// </summary>
    /// <param name="uploadedFile"></param>
    /// <returns></returns>
    protected string SavePostedFile(UploadedFile uploadedFile)
    {
        // An invalid upload returns an empty string and leaves the photo state unchanged.
        if (!uploadedFile.IsValid)
        {
            return string.Empty;
        }

        // File name is "emp", the visitor number, a dot and the uploaded name; e.g. number 42 and
        // "me.png" gives "emp42.me.png", which is saved as JPEG whatever its extension.
        var idVisitor = "emp" + VisitorDetailsDto.Number.ToString() + "." + Path.GetFileName(uploadedFile.FileName);

        string fileName = idVisitor;
        string fullPath = Path.Combine(TimeTrackLogic.PicturesPath, fileName);

        // The upload is decoded, scaled by Utils.ScaleImage and written to PicturesPath, replacing
        // any file with the same name; content that is not an image throws here.
        var scaledImage = Utils.ScaleImage(new Bitmap(System.Drawing.Image.FromStream(uploadedFile.FileContent)), out _);

        scaledImage.Save(fullPath, ImageFormat.Jpeg);

        var idToRefresh = Guid.NewGuid();
        var base64Guid = Convert.ToBase64String(idToRefresh.ToByteArray());

        base64Guid = base64Guid.Replace("=", "");

        base64Guid = base64Guid.Replace("+", "");

        // The same random query value as in LoadVisitorDetails makes the browser fetch the new
        // file instead of a cached one.
        sessionPhotoPath = TimeTrackLogic.PicturesUrl + fileName + "?r=" + base64Guid;

        sessionPhotoFileName = fileName;

        // Marks the photo as changed so ButtonSave_Click reads this file back and stores its
        // bytes.
        sessionPhotoChanged = true;

        ASPxImagePhoto.ImageUrl = sessionPhotoPath;

        return sessionPhotoPath;
    }

    #endregion


    #region Plate

    /// <summary>
    /// Binds only when the session list exists; InitData and LoadVisitorDetails both create it.
    /// </summary>
    private void BindPlate()
    {
        if (PlateListDto != null)
        {
            ASPxGridViewPlate.DataSource = PlateListDto;
            ASPxGridViewPlate.DataBind();
        }
    }

    /// <summary>
    /// The plate is stored at once and added to the session list only when AddPlateDto reports
    /// success; RowValidating rejects a null Plate, which ToString here would fail on.
    /// </summary>
    protected void ASPxGridViewPlate_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        var PlateDto = new PlateDto
        {
            IdVisitors = VisitorDetailsDto.IdVisitors,
            Plate = e.NewValues["Plate"].ToString(),
        };

        if (TimeTrackLogic.Logic.Database.AddPlateDto(PlateDto))
        {
            PlateListDto.Add(PlateDto);
        }

        // Cancelling stops the grid's own insert, as in the access zone grid.
        e.Cancel = true;

        ASPxGridViewPlate.CancelEdit();

        BindPlate();
    }

    /// <summary>
    /// Deletes from the database only when the key is found in the session list, then rebinds.
    /// </summary>
    protected void ASPxGridViewPlate_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        Guid idToDelete = (Guid)e.Keys["IdPlates"];

        var itemToRemove = PlateListDto.FirstOrDefault(x => x.IdPlates == idToDelete);
        if (itemToRemove != null)
        {
            TimeTrackLogic.Logic.Database.DeletePlateDto(idToDelete);

            PlateListDto.Remove(itemToRemove);
        }

        e.Cancel = true;

        BindPlate();
    }

    /// <summary>
    /// Updates the matching plate in place and stores it; an unknown key changes nothing.
    /// </summary>
    protected void ASPxGridViewPlate_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        Guid idToUpdate = (Guid)e.Keys["IdPlates"];

        var PlateDto = PlateListDto.FirstOrDefault(x => x.IdPlates == idToUpdate);

        if (PlateDto != null)
        {
            PlateDto.Plate = e.NewValues["Plate"].ToString();

            TimeTrackLogic.Logic.Database.UpdatePlateDto(PlateDto);
        }

        e.Cancel = true;
        ASPxGridViewPlate.CancelEdit();

        BindPlate();
    }

    /// <summary>
    /// Only null is rejected; the message goes on the Plate column and is also added to the row
    /// error.
    /// </summary>
    protected void ASPxGridViewPlate_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        if (e.NewValues["Plate"] == null)
        {
            e.Errors[ASPxGridViewPlate.Columns["Plate"]] = "Campo obrigatório";
            e.RowError += "O campo '" + ASPxGridViewPlate.Columns["Plate"].Caption + "' é obrigatório. ";
        }
    }

    /// <summary>
    /// Same bulk delete as the access zone grid, for the selected plates.
    /// </summary>
    protected void ASPxButtonDeletePlates_Click(object sender, EventArgs e)
    {
        try
        {
            var selectedIDs = ASPxGridViewPlate.GetSelectedFieldValues("IdPlates");
            if (selectedIDs.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var id in selectedIDs)
            {
                Guid idToDelete = Guid.Parse(id.ToString());

                var itemToRemove = PlateListDto.FirstOrDefault(x => x.IdPlates == idToDelete);
                if (itemToRemove != null)
                {
                    TimeTrackLogic.Logic.Database.DeletePlateDto(idToDelete);

                    PlateListDto.Remove(itemToRemove);
                }
            }

            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.Plate), "Success", "");

            BindPlate();
        }
        catch (Exception ex)
        {
            Log.Error("Error delete Plate! ", ex);
        }
    }

    /// <summary>
    /// While editing, the IdType combo gets a callback handler so the client can ask for a new list
    /// when Type changes; an existing row is filled at once from its current Type, while a new row
    /// starts with an empty combo.
    /// </summary>
    protected void ASPxGridViewVisitorSportAccessZone_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
    {
        var grid = sender as ASPxGridView;

        if (grid.IsEditing && e.Column.FieldName == "IdType")
        {
            ASPxComboBox combo = e.Editor as ASPxComboBox;
            combo.Callback += new CallbackEventHandlerBase(cmbCity_OnCallback);

            object currentType = grid.GetRowValues(e.VisibleIndex, new[] { "Type" });

            if (e.KeyValue != DBNull.Value && e.KeyValue != null && currentType != null && currentType != DBNull.Value)
            {
                FillTypeCombo(combo, currentType.ToString());
            }
            else
            {
                combo.DataSourceID = null;
                combo.Items.Clear();
            }
        }
    }

    /// <summary>
    /// Maps the Type value to IdType options: "1" lists team classes, "2" lists classes, "3" a
    /// single Oids.DefaultF entry and "4" a single Guid.Empty entry. Any other non-empty value
    /// rebinds the previous list, and an empty value returns without touching the combo.
    /// </summary>
    protected void FillTypeCombo(ASPxComboBox cmb, string type)
    {
        if (string.IsNullOrEmpty(type))
            return;

        if (type == "1")
        {
            var sportTeamClassListDto = Database.GetAllSportTeamClassDto(true);

            GenericListDto = sportTeamClassListDto.Select(x => new GenericDto { Id = x.IdSportTeamClasses, Name = x.Name }).ToList();
        }
        else if (type == "2")
        {
            var sportClassListDto = Database.GetAllSportClassDto(true);

            GenericListDto = sportClassListDto.Select(x => new GenericDto { Id = x.IdSportClasses, Name = x.Name }).ToList();
        }
        else if (type == "3")
        {
            GenericListDto = new List<GenericDto> { new GenericDto { Id = Oids.DefaultF, Name = "Preço" } };
        }
        else if (type == "4")
        {
            GenericListDto = new List<GenericDto> { new GenericDto { Id = Guid.Empty, Name = "Entradas" } };
        }

        // The list is kept in GenericListDto as well, so BindVisitorSportAccessZone gives the
        // IdType column the same options that the combo shows.
        cmb.DataSourceID = null;
        cmb.DataSource = GenericListDto;
        cmb.DataBindItems();
    }

    /// <summary>
    /// The callback parameter is the Type value sent by the client, handed to FillTypeCombo.
    /// </summary>
    private void cmbCity_OnCallback(object source, CallbackEventArgsBase e)
    {
        FillTypeCombo(source as ASPxComboBox, e.Parameter);
    }
    #endregion
}

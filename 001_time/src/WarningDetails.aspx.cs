/*
 * Creates or edits a warning with its title, body, publish date, recipient employees and attached
 * documents. On the first GET the page checks access and the create or update permission, resets
 * the session lists, and in edit mode loads the stored warning, its recipients and its documents.
 * On later postbacks and callbacks it rebinds the document grid from session. Uploads, grid
 * inserts and grid deletes only stage changes in the session lists through IsNew and IsDeleted
 * flags, and nothing is written until Save. Save stores the warning, then its documents, then its
 * recipient links, and may then send emails.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

public partial class WarningDetails : BasePageExtended
{
    #region Properties

    public List<WarningDocumentDto> WarningDocumentDtoList
    {
        // These lists and the file name are kept in session so staged edits survive postbacks and
        // callbacks until Save. The lists are kept per warning, so two warnings open in one
        // session don't mix; the file name is shared.
        get { return GetSessionValue<List<WarningDocumentDto>>("WarningDocumentDtoList" + Request.QueryString["idWarning"]); }
        set { SetSessionValue("WarningDocumentDtoList" + Request.QueryString["idWarning"], value); }
    }

    /// <summary>
    /// Holds the recipient link rows as stored in the database, not the current tree selection,
    /// because SaveEmployees compares the selection against it to decide what to add and delete.
    /// For a new warning InitData sets it to an empty list, so every selected employee is added.
    /// </summary>
    public List<EmployeeWarningDto> EmployeeWarningDtoList
    {
        get { return GetSessionValue<List<EmployeeWarningDto>>("EmployeeWarningDtoList" + Request.QueryString["idWarning"]); }
        set { SetSessionValue("EmployeeWarningDtoList" + Request.QueryString["idWarning"], value); }
    }

    /// <summary>
    /// Full temp path of the last file saved by the upload editor inside the grid's edit form.
    /// ASPxUploadDocument_FileUploadComplete sets it, RowValidating requires it, and RowInserting
    /// reads it and then clears it.
    /// </summary>
    public string WarningDocumentFileName
    {
        get { return GetSessionValue<string>("WarningDocumentFileName"); }
        set { SetSessionValue("WarningDocumentFileName", value); }
    }

    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Returns before anything else, even labels, when the base access check fails.
        if (!ValidateUserAccess())
            return;

        loadLanguageResources();

        // Only the first GET initialises state. Postbacks and callbacks instead rebind the grid
        // from the session list, so row operations such as delete and download have data to work
        // on.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("QuickAnnouncements");
            InitData();

            // Create mode means the idWarning parameter is absent. Any value, even one that is not
            // a GUID, counts as edit mode and is tested against the update permission.
            var isNewWarning = Request.QueryString["idWarning"] == null;

            // Example: a user who holds the create right but not the update right and opens the
            // page with an idWarning is sent to their home page.
            if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalWarningsCreate) && isNewWarning) ||
                (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalWarningsUpdate) && !isNewWarning))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                return;
            }

            UpdateTempPath();

            if (!isNewWarning) // For editing a warning
            {
                Guid idWarning;
                // Text that is not a GUID and a valid GUID with no stored warning both alert and
                // lead back to the list.
                if (Guid.TryParse(Request.QueryString["idWarning"], out idWarning))
                {
                    var warningDto = TimeTrackLogic.Logic.Database.GetWarningDto(idWarning);
                    if (warningDto == null)
                    {
                        ShowAlertBox(Resx.Buzzer + " " + Resx.NotFoundF, "Warning", "WarningList.aspx");
                        return;
                    }

                    BindDetails(warningDto);
                }
                else
                {
                    ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "WarningList.aspx");
                    return;
                }
            }
        }
        else
        {
            BindGridView();
        }
    }

    private void BindGridView()
    {
        // Rows flagged IsDeleted stay in the session list so SaveFiles can delete them, but they
        // are hidden from the grid.
        ASPxGridView1.DataSource = WarningDocumentDtoList.Where(x => !x.IsDeleted).ToList();
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Messages, Resx.QuickAnnouncements);
        SetActiveMenuItems("ParentMessages", "QuickAnnouncements");
        PageHeaderLabel.Text = Resx.QuickAnnouncements;
        ASPxLabel6.Text = Resx.Department + ":";
        ASPxLabel1.Text = "*" + Resx.Title + ":";
        ASPxLabel4.Text = "*" + Resx.PublicationDate + ":";
        ASPxLabel2.Text = Resx.MessageBody + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Back;
        ASPxCheckBoxSendEmail.Text = Resx.SendEmail;

        ConfigureGridResources(ASPxGridView1);
    }

    private void BindDetails(WarningDto warningDto)
    {
        // Quote characters are removed on load as well as on save, so the text shown matches what
        // will be written back.
        ASPxTextBoxTitle.Text = warningDto.Title.Replace("\"", "").Replace("'", "");
        ASPxMemo1.Text = warningDto.Description.Replace("\"", "").Replace("'", "");
        ASPxDateEditDatePublish.Date = warningDto.PublishDate;

        EmployeeWarningDtoList = Database.GetEmployeeWarningListDtoByWarning(warningDto.IdWarnings);
        var customSelection = new List<TreeDto>();

        if (EmployeeWarningDtoList != null && EmployeeWarningDtoList.Count > 0)
        {
            // A recipient missing from AuxiliarTables.Employees is left out of the tree selection
            // but stays in EmployeeWarningDtoList. SaveEmployees then deletes its link unless the
            // tree still reports it as selected.
            var employeeDict = AuxiliarTables.Employees.ToDictionary(row => row.IdEmployees, row => row.Name);

            foreach (var employeeWarningDto in EmployeeWarningDtoList)
            {
                if (employeeDict.TryGetValue(employeeWarningDto.IdEmployees, out string employeeName))
                {
                    customSelection.Add(new TreeDto
                    {
                        Id = employeeWarningDto.IdEmployees,
                        Name = employeeName
                    });
                }
            }
        }

        SelectionTree.SetCustomSelection(customSelection);

        // Replaces the empty list set by InitData with the stored documents, and page edits are
        // staged on these objects from here on.
        WarningDocumentDtoList = Database.GetWarningDocumentListDtoByWarning(warningDto.IdWarnings);
        BindGridView();
    }

    private void InitData()
    {
        // Runs before the permission check, so the session lists are reset even when access is
        // then refused.
        ASPxDateEditDatePublish.Date = DateTime.Now.Date;
        WarningDocumentDtoList = new List<WarningDocumentDto>();
        EmployeeWarningDtoList = new List<EmployeeWarningDto>();
    }
    protected void ButtonAddNewWarning_Click(object sender, EventArgs e)
    {
        // Only an exactly empty string fails this check; a title made of spaces passes.
        if (ASPxTextBoxTitle.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseEnterATitleInTheNotice, "Info");
            return;
        }

        if (ASPxMemo1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleasePutABodyInTheMessage, "Info");
            return;
        }

        List<Guid> EmployeesSelected = SelectionTree.GetSelectedEmployees();

        if (EmployeesSelected.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAnEmployee, "Warning");
            return;
        }

        // Repeats the permission test, because Page_Load skips it on the postback that runs this
        // handler.
        bool isNewWarning = Request.QueryString["idWarning"] == null;
        if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalWarningsCreate) && isNewWarning) ||
            (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalWarningsUpdate) && !isNewWarning))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return;
        }

        // Used only in edit mode. A new warning starts from an empty WarningDto.
        var idWarning = SharedUtils.GetGuid(Request.QueryString["idWarning"]);

        var warningDto = isNewWarning ? new WarningDto() : TimeTrackLogic.Logic.Database.GetWarningDto(idWarning);

        warningDto.Title = ASPxTextBoxTitle.Text.Replace("\"", "").Replace("'", "");
        warningDto.Description = ASPxMemo1.Text.Replace("\"", "").Replace("'", "");
        // Keeps only the date part of the picked value.
        warningDto.PublishDate = ASPxDateEditDatePublish.Date.Date;

        bool result;

        if (isNewWarning)
        {
            result = TimeTrackLogic.Logic.Database.AddWarningDto(warningDto);
        }
        else
        {
            result = TimeTrackLogic.Logic.Database.UpdateWarningDto(warningDto);
        }

        if (result)
        {
            // Documents are saved before recipient links. Both use warningDto.IdWarnings as it
            // stands after the add or update call.
            SaveFiles(EmployeesSelected, warningDto.IdWarnings);
            SaveEmployees(EmployeesSelected, warningDto.IdWarnings);

            // Emails go out only when a warning is created, and only if the checkbox is ticked
            // (see SendEmail). Edits send nothing.
            if (isNewWarning)
            {
                SendEmail(EmployeesSelected, warningDto.Title, warningDto.Description);
                ShowAlertBox(Resx.NoticeWillComeIntoForceOnTheDay + " " + warningDto.PublishDate.Date.ToString("yyyy-MM-dd") + "!", "Success", "WarningList.aspx");
            }
            else
            {
                ShowAlertBox(Resx.DataUpdatedSuccessfully, "Success", "WarningList.aspx");
            }
        }
        else
        {
            if (isNewWarning)
            {
                ShowAlertBox(Resx.ErrorAddingWarning, "Error");
            }
            else
            {
                ShowAlertBox(Resx.Warning, "Error");
            }
        }
    }
    private void SaveEmployees(List<Guid> employeesSelected, Guid idWarnings)
    {
        // Example: stored links A and B with selection B and C adds a link for C, deletes A's link
        // row and leaves B alone.
        var selectedIds = new HashSet<Guid>(employeesSelected);
        var existingIds = new HashSet<Guid>(EmployeeWarningDtoList.Select(x => x.IdEmployees));

        var toAdd = employeesSelected.Where(x => !existingIds.Contains(x)).ToList();
        var toDelete = EmployeeWarningDtoList.Where(x => !selectedIds.Contains(x.IdEmployees)).ToList();

        foreach (var employeeId in toAdd)
        {
            TimeTrackLogic.Logic.Database.AddEmployeeWarningDto(new EmployeeWarningDto { IdWarnings = idWarnings, IdEmployees = employeeId });
        }

        foreach (var employeeRecord in toDelete)
        {
            TimeTrackLogic.Logic.Database.DeleteEmployeeWarningDto(employeeRecord.IdEmployeeWarnings);
        }
    }
    private void SaveFiles(List<Guid> employeesSelected, Guid idWarnings)
    {
        // Each document takes one branch, tested in the order IsNew, IsDeleted, IsEdited. A new
        // document removed before the save is not stored. Unchanged documents fall through all
        // three and are not written.
        foreach (var file in WarningDocumentDtoList)
        {
            if (file.IsNew && !file.IsDeleted)
            {
                // A new document gets the warning id here and a link for every selected employee,
                // since it has no stored links yet.
                file.IdWarnings = idWarnings;
                Database.AddWarningDocumentDto(file);
                foreach (var employee in employeesSelected)
                {
                    Database.AddWarningDocumentEmployeeDto(new WarningDocumentEmployeeDto
                    {
                        IdWarningsDocuments = file.IdWarningsDocuments,
                        IdEmployees = employee
                    });
                }
            }
            else if (file.IsDeleted)
            {
                Database.DeleteWarningDocumentDto(file.IdWarningsDocuments);
                // The document row is removed first, then its employee links.
                Database.DeleteWarningDocumentEmployeeDtoByWarningDocument(file.IdWarningsDocuments);
            }
            else if (file.IsEdited)
            {
                Database.UpdateWarningDocumentDto(file);

                // The same add and delete comparison as SaveEmployees, but against this document's
                // stored links, so an edited document follows the current selection.
                var existingEmployees = Database.GetWarningDocumentEmployeeListDtoByWarningDocument(file.IdWarningsDocuments);
                var selectedIds = new HashSet<Guid>(employeesSelected);
                var existingIds = new HashSet<Guid>(existingEmployees.Select(x => x.IdEmployees));

                var toAdd = employeesSelected.Where(x => !existingIds.Contains(x)).ToList();
                var toDelete = existingEmployees.Where(x => !selectedIds.Contains(x.IdEmployees)).ToList();

                foreach (var employeeId in toAdd)
                {
                    TimeTrackLogic.Logic.Database.AddWarningDocumentEmployeeDto(new WarningDocumentEmployeeDto { IdWarningsDocuments = file.IdWarningsDocuments, IdEmployees = employeeId });
                }

                foreach (var employeeRecord in toDelete)
                {
                    TimeTrackLogic.Logic.Database.DeleteWarningDocumentEmployeeDto(employeeRecord.Id);
                }
            }
        }
    }

    private void SendEmail(List<Guid> employeesSelected, string title, string description)
    {
        if (ASPxCheckBoxSendEmail.Checked)
        {
            foreach (var idEmployee in employeesSelected)
            {
                var employee = AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == idEmployee);
                if (employee != null)
                {
                    // The company email comes first and the personal email is the fallback.
                    // Employees missing from AuxiliarTables.Employees, or with both emails empty,
                    // are skipped without notice.
                    string email = employee.CompanyEmailDecrypt;

                    if (email == "") email = employee.PersonalEmailDecrypt;

                    if (email != "")
                        Core.AddAlertEmailToEmployee(Guid.Empty, email, title, description, string.Empty, false, false, false);
                }
            }
        }
    }
    /// <summary>
    /// Recursively adds, as expanded child nodes of pNode, every department whose idFather equals
    /// this row's idDepartment. Each node's Name holds the department id. Example: departments X, Y
    /// with father X, and Z with father Y give X→Y→Z, and the recursion ends at departments with no
    /// children.
    /// </summary>
    public void PopulateTree(DataRow dr, TreeViewNode pNode, DataTable loggedEmployeeDepartments)
    {
        //Check to see if Node has children
        DataRow[] foundRows = loggedEmployeeDepartments.Select("idFather = '" + dr["idDepartment"].ToString() + "'");
        foreach (DataRow row in foundRows)
        {
            var node = new TreeViewNode(row["name"].ToString());
            node.Name = row["idDepartment"].ToString();
            node.Expanded = true;
            pNode.Nodes.Add(node);
            PopulateTree(row, node, loggedEmployeeDepartments);
        }
    }
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/WarningList.aspx");
    }

    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }
    private string SavePostedFile(UploadedFile uploadedFile)
    {
        if (!uploadedFile.IsValid)
            return string.Empty;

        // Path.GetFileName keeps only the file name when the client sends a full path.
        string filePath = Path.GetFileName(uploadedFile.FileName);
        string tempSavePath = tempPath + "\\" + filePath;
        // The second argument overwrites any file of the same name already in the temp folder.
        uploadedFile.SaveAs(tempSavePath, true);

        // When the session list is null the file stays in temp but is not staged.
        if (WarningDocumentDtoList != null)
        {
            WarningDocumentDtoList.Add(new WarningDocumentDto()
            {
                IsNew = true,
                DocumentBytes = uploadedFile.FileBytes,
                DocumentName = filePath
            });

            BindGridView();
        }

        // Returns the client file name as callback data. An invalid upload returns an empty string
        // and stages nothing.
        return uploadedFile.FileName;
    }

    protected void ASPxGridView1_CustomButtonCallback(object sender, ASPxGridViewCustomButtonCallbackEventArgs e)
    {
        // The stored bytes are written to DownloadsPath under a folder named by the document id,
        // so files with the same name don't clash. The matching URL is passed to the client
        // through the cpOpenWindowUrl JS property. Rows without bytes produce no URL.
        if (e.ButtonID == "processOnServerDownloadButton")
        {
            Guid idWarningsDocuments = SharedUtils.GetGuid(ASPxGridView1.GetRowValues(e.VisibleIndex, "IdWarningsDocuments"));
            WarningDocumentDto fileDto = WarningDocumentDtoList.FirstOrDefault(x => x.IdWarningsDocuments == idWarningsDocuments);
            if (fileDto != null && fileDto.DocumentBytes != null && fileDto.DocumentBytes.Length > 0)
            {
                string path = Path.Combine(TimeTrackLogic.DownloadsPath, idWarningsDocuments.ToString(), Path.GetFileName(fileDto.DocumentName));
                Utils.EnsureDirectoryExists(path);
                FileStream file = new FileStream(path, FileMode.Create);
                file.Write(fileDto.DocumentBytes, 0, fileDto.DocumentBytes.Length);
                file.Close();

                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.Exists)
                {
                    string urlDownloadPath = TimeTrackLogic.DownloadsUrl + idWarningsDocuments + "/" + fileInfo.Name;
                    ASPxGridView1.JSProperties["cpOpenWindowUrl"] = urlDownloadPath;
                }
            }
        }
    }

    protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {
        // The grid's own insert is always cancelled, because the grid is bound to a copy of the
        // session list. The document is staged by hand only when the temp file named in
        // WarningDocumentFileName exists.
        WarningDocumentDto file = new WarningDocumentDto { IsNew = true };

        if (!string.IsNullOrEmpty(WarningDocumentFileName))
        {
            file.DocumentBytes = new byte[0];

            if (System.IO.File.Exists(WarningDocumentFileName))
            {
                file.DocumentName = Path.GetFileName(WarningDocumentFileName);
                FileStream inStream = new FileStream(WarningDocumentFileName, FileMode.Open);
                file.DocumentBytes = new byte[inStream.Length];
                inStream.Read(file.DocumentBytes, 0, (int)inStream.Length);
                inStream.Close();
                // The name is cleared only after a successful read, so a missing file leaves the
                // old path in session.
                WarningDocumentFileName = string.Empty;
                WarningDocumentDtoList.Add(file);
                BindGridView();
            }
        }

        // CancelEdit closes the edit form after the insert is cancelled.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
    }

    /// <summary>
    /// Deleting only flags the staged document. The grid's delete is cancelled and the rebind hides
    /// the row through BindGridView's filter. SaveFiles does the real delete on Save, and an
    /// unknown key changes nothing.
    /// </summary>
    protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        Guid id = (Guid)e.Keys["IdWarningsDocuments"];
        WarningDocumentDto fileDto = WarningDocumentDtoList.FirstOrDefault(x => x.IdWarningsDocuments == id);

        if (fileDto != null)
        {
            fileDto.IsDeleted = true;
        }

        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
    {
        // Rejects the new row when no file was uploaded in the edit form. The messages are fixed
        // text rather than Resx lookups.
        if (String.IsNullOrEmpty(WarningDocumentFileName))
        {
            e.Errors[ASPxGridView1.Columns["DocumentName"]] = "Campo obrigatório";
            e.RowError += "O campo '" + ASPxGridView1.Columns["DocumentName"].Caption + "' é obrigatório. ";
        }
    }

    protected void ASPxUploadDocument_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        // Saves the edit-form upload to the temp folder and records its path for RowValidating and
        // RowInserting. An invalid upload leaves any earlier path in session unchanged.
        if (e.UploadedFile.IsValid)
        {
            var fileName = Path.GetFileName(e.UploadedFile.FileName);
            var saveToPath = Path.Combine(tempPath, fileName);

            e.UploadedFile.SaveAs(saveToPath);
            WarningDocumentFileName = saveToPath;
            e.CallbackData = e.UploadedFile.FileName; // Output the new file name into the editor.
        }
    }
    #endregion
}

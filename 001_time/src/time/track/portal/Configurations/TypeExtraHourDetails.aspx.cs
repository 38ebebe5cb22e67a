/*
 * Edits overtime types for each country. The grid works on a session copy, so inline edits only
 * change that copy, and the Save button writes it to the database. For the default country
 * (Oids.idCountry), Save updates only the changed base records and patches the cached
 * AuxiliarTables.TypeExtraHours to match. For any other country, Save inserts or updates
 * per-country rows mapped through DtoMapper. Choosing a country reloads the copy from the base
 * list or from that country's stored rows, and Delete removes a country's rows and resets to the
 * default.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Dtos.Helpers;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

namespace time.track.portal.Configurations
{
    public partial class TypeExtraHourDetails : BasePageExtended
    {
        /// <summary>
        /// Working copy shown in the grid; nothing here reaches the database until Save is clicked.
        /// </summary>
        public List<TypeExtraHourDto> TypeExtraHourList
        {
            get => GetSessionValue<List<TypeExtraHourDto>>("TypeExtraHourList");
            set => SetSessionValue("TypeExtraHourList", value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsBreakTypeRead)) { return; }

                loadLanguageResources();
                if (!IsCallback && !IsPostBack)
                {
                    AddViewPageAudit("OvertimesType");
                    LoadInitData();
                }
                // Rebinds on every request so update callbacks find their rows; LoadInitData has
                // already bound once on the first GET.
                BindGridView();
            }
            catch (Exception ex)
            {
                Shared.Log.Error(ex.Message, ex);
            }
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = TypeExtraHourList;
            ASPxGridView1.DataBind();
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Settings, Resources.Localization.Resx.OvertimesType);
            SetActiveMenuItems("ParentSettings", "OvertimesType");

            //Title
            PageHeaderLabel.Text = Resources.Localization.Resx.OvertimesType;

            //Buttons
            ASPxButtonSave.Text = Resources.Localization.Resx.Save;


            ConfigureGridResources(ASPxGridView1);
        }


        private void LoadInitData()
        {
            ASPxComboBoxCountry.Items.Clear();
            ASPxComboBoxCountry.DataSource = Logic.AuxiliarTables.Countries;
            ASPxComboBoxCountry.DataBind();
            // The selection starts at the default country, which matches the branch in Save that
            // updates the base records.
            ASPxComboBoxCountry.Value = Oids.idCountry;

            // Save finds changes by comparing this copy with the AuxiliarTables entries, so the
            // grid must edit objects separate from the cache.
            TypeExtraHourList = SharedUtils.DeepClone(Logic.AuxiliarTables.TypeExtraHours);
            BindGridView();
            // Delete starts disabled; it is enabled only when a country that has its own stored
            // rows is selected.
            ASPxButtonDelete.Enabled = false;
        }

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            Guid id = (Guid)e.Keys["IdTypeExtraHours"];
            var item = TypeExtraHourList.FirstOrDefault(x => x.IdTypeExtraHours == id);
            if (item != null)
            {
                // The direct casts expect the editors to deliver decimal and int values. Code has
                // no null check.
                item.Factor = ((decimal)e.NewValues["Factor"]);
                item.Code = e.NewValues["Code"].ToString();
                item.NumberHours = ((int)e.NewValues["NumberHours"]);
                item.UpdatedAt = DateTime.Now;
            }
            // The edit stays in session only, and the editor closes without a grid-side write.
            ASPxGridView1.CancelEdit();
            e.Cancel = true;
            BindGridView();
        }

        protected void ASPxButtonSave_Click(object sender, EventArgs e)
        {
            Guid idCountry = Guid.Parse(ASPxComboBoxCountry.Value.ToString());
            // For the default country, only items whose Code, Factor or NumberHours differ from
            // the cache are written. For example, a Factor changed from 1.5 to 1.75 triggers an
            // update, while untouched items are skipped. The cache is patched afterwards so the
            // next comparison sees the saved values.
            if (idCountry == Oids.idCountry)
            {
                foreach (var item in TypeExtraHourList)
                {
                    var itemDB = Logic.AuxiliarTables.TypeExtraHours.FirstOrDefault(x => x.IdTypeExtraHours == item.IdTypeExtraHours);
                    if (itemDB != null)
                    {
                        if (itemDB.Code != item.Code || itemDB.Factor != item.Factor
                            || itemDB.NumberHours != item.NumberHours)
                        {

                            Logic.Database.UpdateTypeExtraHourDto(item);
                            itemDB.Code = item.Code;
                            itemDB.Factor = item.Factor;
                            itemDB.NumberHours = item.NumberHours;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in TypeExtraHourList)
                {
                    // An item without a per-country id has never been stored for this country, so
                    // it gets a new id and is inserted. Because the id is set on the session item,
                    // a second Save updates that row instead of inserting it again.
                    if (item.IdTypeExtraHoursByCountry == null)
                    {
                        item.IdTypeExtraHoursByCountry = Guid.NewGuid();
                        Logic.Database.AddTypeExtraHourByCountryDto(DtoMapper.ToTypeExtraHourByCountryDto(item, idCountry));
                    }
                    else
                    {
                        Logic.Database.UpdateTypeExtraHourByCountryDto(DtoMapper.ToTypeExtraHourByCountryDto(item, idCountry));
                    }
                }
            }

            BindGridView();
            ShowAlertBox($"{Resources.Localization.Resx.DataSavedSuccessfully}", "Success", "");
        }


        protected void ASPxComboBoxCountry_ValueChanged(object sender, EventArgs e)
        {
            // The selected value is compared with a fixed id string; a match reloads the base list
            // and disables Delete.
            if (ASPxComboBoxCountry.Value?.ToString() == "45eebe60-f844-40e1-92d5-c1cc1527b450")
            {
                TypeExtraHourList = SharedUtils.DeepClone(Logic.AuxiliarTables.TypeExtraHours);
                ASPxButtonDelete.Enabled = false;
            }
            else
            {
                var country = Logic.Database.GetTypeExtraHourByCountryListDto(Guid.Parse(ASPxComboBoxCountry.Value.ToString()));
                // With no stored rows, the base list is shown. A later Save inserts a per-country
                // row for each item that has no per-country id.
                if (country == null || country.Count == 0)
                {

                    TypeExtraHourList = SharedUtils.DeepClone(Logic.AuxiliarTables.TypeExtraHours);
                }
                else
                {
                    // The mapped rows carry their per-country ids, so Save updates them and Delete
                    // becomes available.
                    TypeExtraHourList = DtoMapper.ToTypeExtraHourDtoList(country);
                    ASPxButtonDelete.Enabled = true;
                }
            }
            BindGridView();
        }

        protected void ASPxButtonDelete_Click(object sender, EventArgs e)
        {
            // On success LoadInitData resets the combo box to the default country and reloads the
            // base list; on failure the current selection and list are kept.
            if (Database.DeleteTypeExtraHourByCountry(SharedUtils.GetGuid(ASPxComboBoxCountry.Value)))
            {
                ShowAlertBox($"{Resources.Localization.Resx.DataSuccessfullyDeleted}", "Success", "");
                LoadInitData();
            }
            else
            {
                ShowAlertBox($"{Resources.Localization.Resx.ErrorToDeletData}", "Error", "");
            }
        }
    }
}

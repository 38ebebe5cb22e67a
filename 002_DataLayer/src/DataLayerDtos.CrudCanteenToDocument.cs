/*
 * Gives each record type from canteen movements through document types the same data access calls:
 * list, fetch by Guid, insert, update and delete. Each call is a one-line pass-through to the
 * static GenericRepository, and the generic type argument picks the record type. List results are
 * copied into a List by ToList. Update calls are the only ones that change the object before
 * storing it: they set UpdatedAt to local DateTime.Now and then pass the same instance on. The
 * bool results and any exceptions come straight from the repository, because nothing here catches
 * or translates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.Repositories;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Fetches one canteen movement by Guid. The type argument alone tells GenericRepository
        /// which record type to load, and whatever it returns for an unknown id reaches the caller
        /// unchanged.
        /// </summary>
        public CanteenMovementDto GetCanteenMovementDto(Guid id)
        {
            return GenericRepository.Get<CanteenMovementDto>(id);
        }

        /// <summary>
        /// Inserts pass the dto on without touching UpdatedAt, unlike the update methods. Any
        /// timestamp on a new record is therefore whatever the caller or the repository sets.
        /// </summary>
        public bool AddCanteenMovementDto(CanteenMovementDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Sets UpdatedAt before calling Update so the stored row carries the time of the edit. The
        /// assignment changes the caller's own instance, and it stays changed even when Update
        /// returns false. DateTime.Now is local time, so the stored value follows the server's time
        /// zone.
        /// </summary>
        public bool UpdateCanteenMovementDto(CanteenMovementDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Deletes by Guid alone. The explicit type argument is required, because no dto is passed
        /// and nothing else tells the repository which record type the id belongs to.
        /// </summary>
        public bool DeleteCanteenMovementDto(Guid id)
        {
            return GenericRepository.Delete<CanteenMovementDto>(id);
        }

        /// <summary>
        /// Passes "name" to GetAll, as most list methods here do. ToList copies the returned
        /// sequence into a new List, so the caller gets a concrete, indexable collection it can
        /// change without affecting the repository's result.
        /// </summary>
        public List<CanteenPlateDto> GetAllCanteenPlateDto()
        {
            return GenericRepository.GetAll<CanteenPlateDto>("name").ToList();
        }

        /// <summary>
        /// Single-record reads go through the same generic Get as every other type here. Moving a
        /// type to another lookup means changing only this line.
        /// </summary>
        public CanteenPlateDto GetCanteenPlateDto(Guid id)
        {
            return GenericRepository.Get<CanteenPlateDto>(id);
        }

        public bool AddCanteenPlateDto(CanteenPlateDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Plates follow the shared update rule. The timestamp is written first, and the repository
        /// then sees the changed instance, so the new UpdatedAt is part of what it stores.
        /// </summary>
        public bool UpdateCanteenPlateDto(CanteenPlateDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            // Returns the repository's bool directly. There is no try/catch, so an exception
            // raised by Update reaches the caller instead of turning into false.
            return GenericRepository.Update(dto);
        }

        public bool DeleteCanteenPlateDto(Guid id)
        {
            return GenericRepository.Delete<CanteenPlateDto>(id);
        }

        /// <summary>
        /// Plate types are listed with the same "name" argument as plates, so both lists reach
        /// GetAll in the same way.
        /// </summary>
        public List<CanteenPlateTypeDto> GetAllCanteenPlateTypeDto()
        {
            return GenericRepository.GetAll<CanteenPlateTypeDto>("name").ToList();
        }

        public CanteenPlateTypeDto GetCanteenPlateTypeDto(Guid id)
        {
            return GenericRepository.Get<CanteenPlateTypeDto>(id);
        }

        public bool AddCanteenPlateTypeDto(CanteenPlateTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// The timestamp line must stay before Update. If it came after, the stored record would
        /// keep its previous UpdatedAt while the caller's object showed the new one.
        /// </summary>
        public bool UpdateCanteenPlateTypeDto(CanteenPlateTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCanteenPlateTypeDto(Guid id)
        {
            return GenericRepository.Delete<CanteenPlateTypeDto>(id);
        }

        /// <summary>
        /// Career functions are listed with the "name" argument, and ToList runs the repository
        /// call before the method returns.
        /// </summary>
        public List<CareerFunctionDto> GetAllCareerFunctionDto()
        {
            return GenericRepository.GetAll<CareerFunctionDto>("name").ToList();
        }

        public CareerFunctionDto GetCareerFunctionDto(Guid id)
        {
            return GenericRepository.Get<CareerFunctionDto>(id);
        }

        public bool AddCareerFunctionDto(CareerFunctionDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// The caller supplies the whole dto, including its Id. This method does not check that the
        /// record exists before updating it.
        /// </summary>
        public bool UpdateCareerFunctionDto(CareerFunctionDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCareerFunctionDto(Guid id)
        {
            return GenericRepository.Delete<CareerFunctionDto>(id);
        }

        /// <summary>
        /// Cities use the same "name" argument as the other lookup lists such as countries and
        /// departments.
        /// </summary>
        public List<CityDto> GetAllCityDto()
        {
            return GenericRepository.GetAll<CityDto>("name").ToList();
        }

        public CityDto GetCityDto(Guid id)
        {
            return GenericRepository.Get<CityDto>(id);
        }

        public bool AddCityDto(CityDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Stamps UpdatedAt on the city and hands the same object to Update. Two updates of one
        /// instance each overwrite the field with the later time.
        /// </summary>
        public bool UpdateCityDto(CityDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCityDto(Guid id)
        {
            return GenericRepository.Delete<CityDto>(id);
        }

        /// <summary>
        /// Cloud services are listed with "name", while their employee assignments further down are
        /// listed without it.
        /// </summary>
        public List<CloudServiceDto> GetAllCloudServiceDto()
        {
            return GenericRepository.GetAll<CloudServiceDto>("name").ToList();
        }

        public CloudServiceDto GetCloudServiceDto(Guid id)
        {
            return GenericRepository.Get<CloudServiceDto>(id);
        }

        public bool AddCloudServiceDto(CloudServiceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCloudServiceDto(CloudServiceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCloudServiceDto(Guid id)
        {
            return GenericRepository.Delete<CloudServiceDto>(id);
        }

        /// <summary>
        /// One of the six list methods that call GetAll with no argument. Whatever default GetAll
        /// applies is used here instead of "name"; the others are command devices, compensatory
        /// break adjustments, construction cost centers, construction devices and construction
        /// employees.
        /// </summary>
        public List<CloudServiceEmployeeDto> GetAllCloudServiceEmployeeDto()
        {
            return GenericRepository.GetAll<CloudServiceEmployeeDto>().ToList();
        }

        public CloudServiceEmployeeDto GetCloudServiceEmployeeDto(Guid id)
        {
            return GenericRepository.Get<CloudServiceEmployeeDto>(id);
        }

        public bool AddCloudServiceEmployeeDto(CloudServiceEmployeeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Employee assignments get the same UpdatedAt stamp as the named records, so that rule
        /// does not depend on whether a type has a name column.
        /// </summary>
        public bool UpdateCloudServiceEmployeeDto(CloudServiceEmployeeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCloudServiceEmployeeDto(Guid id)
        {
            return GenericRepository.Delete<CloudServiceEmployeeDto>(id);
        }

        /// <summary>
        /// Cloud service types go back to the "name" argument used by the other type lists.
        /// </summary>
        public List<CloudServiceTypeDto> GetAllCloudServiceTypeDto()
        {
            return GenericRepository.GetAll<CloudServiceTypeDto>("name").ToList();
        }

        public CloudServiceTypeDto GetCloudServiceTypeDto(Guid id)
        {
            return GenericRepository.Get<CloudServiceTypeDto>(id);
        }

        public bool AddCloudServiceTypeDto(CloudServiceTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCloudServiceTypeDto(CloudServiceTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCloudServiceTypeDto(Guid id)
        {
            return GenericRepository.Delete<CloudServiceTypeDto>(id);
        }

        /// <summary>
        /// Command devices are listed with GetAll's default, the same as the other argument-free
        /// lists.
        /// </summary>
        public List<CommandsDeviceDto> GetAllCommandsDeviceDto()
        {
            return GenericRepository.GetAll<CommandsDeviceDto>().ToList();
        }

        public CommandsDeviceDto GetCommandsDeviceDto(Guid id)
        {
            return GenericRepository.Get<CommandsDeviceDto>(id);
        }

        public bool AddCommandsDeviceDto(CommandsDeviceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCommandsDeviceDto(CommandsDeviceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCommandsDeviceDto(Guid id)
        {
            return GenericRepository.Delete<CommandsDeviceDto>(id);
        }

        /// <summary>
        /// The device type list for commands passes "name", unlike the command device list just
        /// above.
        /// </summary>
        public List<CommandsDevicesTypeDto> GetAllCommandsDevicesTypeDto()
        {
            return GenericRepository.GetAll<CommandsDevicesTypeDto>("name").ToList();
        }

        public CommandsDevicesTypeDto GetCommandsDevicesTypeDto(Guid id)
        {
            return GenericRepository.Get<CommandsDevicesTypeDto>(id);
        }

        public bool AddCommandsDevicesTypeDto(CommandsDevicesTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCommandsDevicesTypeDto(CommandsDevicesTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCommandsDevicesTypeDto(Guid id)
        {
            return GenericRepository.Delete<CommandsDevicesTypeDto>(id);
        }

        /// <summary>
        /// Manual adjustments are listed with no argument. Code that needs them in a particular
        /// order can sort the returned List itself, since ToList hands over a separate copy.
        /// </summary>
        public List<CompensatoryBreakManualAdjustmentDto> GetAllCompensatoryBreakManualAdjustmentDto()
        {
            return GenericRepository.GetAll<CompensatoryBreakManualAdjustmentDto>().ToList();
        }

        public CompensatoryBreakManualAdjustmentDto GetCompensatoryBreakManualAdjustmentDto(Guid id)
        {
            return GenericRepository.Get<CompensatoryBreakManualAdjustmentDto>(id);
        }

        public bool AddCompensatoryBreakManualAdjustmentDto(CompensatoryBreakManualAdjustmentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Adjustments are changed through the same stamp-then-update path. The only field this
        /// layer sets is UpdatedAt; all other values come from the caller.
        /// </summary>
        public bool UpdateCompensatoryBreakManualAdjustmentDto(CompensatoryBreakManualAdjustmentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCompensatoryBreakManualAdjustmentDto(Guid id)
        {
            return GenericRepository.Delete<CompensatoryBreakManualAdjustmentDto>(id);
        }

        /// <summary>
        /// Construction cost centers are listed with GetAll's default, unlike the general cost
        /// center list further down, which passes "name".
        /// </summary>
        public List<ConstructionCostCenterDto> GetAllConstructionCostCenterDto()
        {
            return GenericRepository.GetAll<ConstructionCostCenterDto>().ToList();
        }

        public ConstructionCostCenterDto GetConstructionCostCenterDto(Guid id)
        {
            return GenericRepository.Get<ConstructionCostCenterDto>(id);
        }

        public bool AddConstructionCostCenterDto(ConstructionCostCenterDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateConstructionCostCenterDto(ConstructionCostCenterDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteConstructionCostCenterDto(Guid id)
        {
            return GenericRepository.Delete<ConstructionCostCenterDto>(id);
        }

        /// <summary>
        /// Construction devices are listed without an argument, like the other construction link
        /// lists.
        /// </summary>
        public List<ConstructionDeviceDto> GetAllConstructionDeviceDto()
        {
            return GenericRepository.GetAll<ConstructionDeviceDto>().ToList();
        }

        public ConstructionDeviceDto GetConstructionDeviceDto(Guid id)
        {
            return GenericRepository.Get<ConstructionDeviceDto>(id);
        }

        public bool AddConstructionDeviceDto(ConstructionDeviceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateConstructionDeviceDto(ConstructionDeviceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteConstructionDeviceDto(Guid id)
        {
            return GenericRepository.Delete<ConstructionDeviceDto>(id);
        }

        /// <summary>
        /// Constructions themselves pass "name", while their cost center, device and employee lists
        /// do not.
        /// </summary>
        public List<ConstructionDto> GetAllConstructionDto()
        {
            return GenericRepository.GetAll<ConstructionDto>("name").ToList();
        }

        public ConstructionDto GetConstructionDto(Guid id)
        {
            return GenericRepository.Get<ConstructionDto>(id);
        }

        public bool AddConstructionDto(ConstructionDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateConstructionDto(ConstructionDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteConstructionDto(Guid id)
        {
            return GenericRepository.Delete<ConstructionDto>(id);
        }

        /// <summary>
        /// Construction employees are listed with GetAll's default.
        /// </summary>
        public List<ConstructionEmployeeDto> GetAllConstructionEmployeeDto()
        {
            return GenericRepository.GetAll<ConstructionEmployeeDto>().ToList();
        }

        public ConstructionEmployeeDto GetConstructionEmployeeDto(Guid id)
        {
            return GenericRepository.Get<ConstructionEmployeeDto>(id);
        }

        public bool AddConstructionEmployeeDto(ConstructionEmployeeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateConstructionEmployeeDto(ConstructionEmployeeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteConstructionEmployeeDto(Guid id)
        {
            return GenericRepository.Delete<ConstructionEmployeeDto>(id);
        }

        /// <summary>
        /// Contingents are listed with the "name" argument.
        /// </summary>
        public List<ContingentDto> GetAllContingentDto()
        {
            return GenericRepository.GetAll<ContingentDto>("name").ToList();
        }

        public ContingentDto GetContingentDto(Guid id)
        {
            return GenericRepository.Get<ContingentDto>(id);
        }

        public bool AddContingentDto(ContingentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateContingentDto(ContingentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteContingentDto(Guid id)
        {
            return GenericRepository.Delete<ContingentDto>(id);
        }

        /// <summary>
        /// Contracts are listed with "name" and copied into a new List.
        /// </summary>
        public List<ContractDto> GetAllContractDto()
        {
            return GenericRepository.GetAll<ContractDto>("name").ToList();
        }

        public ContractDto GetContractDto(Guid id)
        {
            return GenericRepository.Get<ContractDto>(id);
        }

        public bool AddContractDto(ContractDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateContractDto(ContractDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteContractDto(Guid id)
        {
            return GenericRepository.Delete<ContractDto>(id);
        }

        /// <summary>
        /// Cost centers pass "name", unlike the construction cost center list, which calls GetAll
        /// with no argument.
        /// </summary>
        public List<CostCenterDto> GetAllCostCenterDto()
        {
            return GenericRepository.GetAll<CostCenterDto>("name").ToList();
        }

        public CostCenterDto GetCostCenterDto(Guid id)
        {
            return GenericRepository.Get<CostCenterDto>(id);
        }

        public bool AddCostCenterDto(CostCenterDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCostCenterDto(CostCenterDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCostCenterDto(Guid id)
        {
            return GenericRepository.Delete<CostCenterDto>(id);
        }

        /// <summary>
        /// Countries are listed with "name".
        /// </summary>
        public List<CountryDto> GetAllCountryDto()
        {
            return GenericRepository.GetAll<CountryDto>("name").ToList();
        }

        public CountryDto GetCountryDto(Guid id)
        {
            return GenericRepository.Get<CountryDto>(id);
        }

        public bool AddCountryDto(CountryDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateCountryDto(CountryDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteCountryDto(Guid id)
        {
            return GenericRepository.Delete<CountryDto>(id);
        }

        /// <summary>
        /// Departments are listed with "name".
        /// </summary>
        public List<DepartmentDto> GetAllDepartmentDto()
        {
            return GenericRepository.GetAll<DepartmentDto>("name").ToList();
        }

        public DepartmentDto GetDepartmentDto(Guid id)
        {
            return GenericRepository.Get<DepartmentDto>(id);
        }

        public bool AddDepartmentDto(DepartmentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateDepartmentDto(DepartmentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteDepartmentDto(Guid id)
        {
            return GenericRepository.Delete<DepartmentDto>(id);
        }

        /// <summary>
        /// Devices are listed with "name", and so are their brand, type and model lists that
        /// follow.
        /// </summary>
        public List<DeviceDto> GetAllDeviceDto()
        {
            return GenericRepository.GetAll<DeviceDto>("name").ToList();
        }

        public DeviceDto GetDeviceDto(Guid id)
        {
            return GenericRepository.Get<DeviceDto>(id);
        }

        public bool AddDeviceDto(DeviceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Devices are updated in the same way as every other record type here. Because the time
        /// comes from DateTime.Now on each call, rows updated in one batch may end up with slightly
        /// different UpdatedAt values.
        /// </summary>
        public bool UpdateDeviceDto(DeviceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteDeviceDto(Guid id)
        {
            return GenericRepository.Delete<DeviceDto>(id);
        }

        /// <summary>
        /// Device brands are listed with "name".
        /// </summary>
        public List<DeviceTypeBrandDto> GetAllDeviceTypeBrandDto()
        {
            return GenericRepository.GetAll<DeviceTypeBrandDto>("name").ToList();
        }

        public DeviceTypeBrandDto GetDeviceTypeBrandDto(Guid id)
        {
            return GenericRepository.Get<DeviceTypeBrandDto>(id);
        }

        public bool AddDeviceTypeBrandDto(DeviceTypeBrandDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateDeviceTypeBrandDto(DeviceTypeBrandDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteDeviceTypeBrandDto(Guid id)
        {
            return GenericRepository.Delete<DeviceTypeBrandDto>(id);
        }

        /// <summary>
        /// Device types are listed with "name".
        /// </summary>
        public List<DeviceTypeDto> GetAllDeviceTypeDto()
        {
            return GenericRepository.GetAll<DeviceTypeDto>("name").ToList();
        }

        public DeviceTypeDto GetDeviceTypeDto(Guid id)
        {
            return GenericRepository.Get<DeviceTypeDto>(id);
        }

        public bool AddDeviceTypeDto(DeviceTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateDeviceTypeDto(DeviceTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteDeviceTypeDto(Guid id)
        {
            return GenericRepository.Delete<DeviceTypeDto>(id);
        }

        /// <summary>
        /// Device models are listed with "name".
        /// </summary>
        public List<DeviceTypeModelDto> GetAllDeviceTypeModelDto()
        {
            return GenericRepository.GetAll<DeviceTypeModelDto>("name").ToList();
        }

        public DeviceTypeModelDto GetDeviceTypeModelDto(Guid id)
        {
            return GenericRepository.Get<DeviceTypeModelDto>(id);
        }

        public bool AddDeviceTypeModelDto(DeviceTypeModelDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateDeviceTypeModelDto(DeviceTypeModelDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        public bool DeleteDeviceTypeModelDto(Guid id)
        {
            return GenericRepository.Delete<DeviceTypeModelDto>(id);
        }

        /// <summary>
        /// Splits documents into two lists by whether they have a path. With the default forAccess
        /// = false, only documents whose path is set are returned. Passing forAccess = true returns
        /// only those whose path is null, so no single call returns both kinds.
        /// </summary>
        public List<DocumentDto> GetAllDocumentDto(bool forAccess = false)
        {
            // The third argument is an SQL condition that starts with AND, so it is added to a
            // condition the repository builds itself. For example, GetAllDocumentDto(true) sends
            // "AND path IS NULL", and GetAllDocumentDto() sends "AND path IS NOT NULL". The "name"
            // and true arguments are the same for both calls.
            return GenericRepository.GetAll<DocumentDto>("name", true, forAccess ? "AND path IS NULL" : "AND path IS NOT NULL").ToList();
        }

        /// <summary>
        /// Fetching a single document by Guid applies no path filter, so it can return a document
        /// from either list.
        /// </summary>
        public DocumentDto GetDocumentDto(Guid id)
        {
            return GenericRepository.Get<DocumentDto>(id);
        }

        public bool AddDocumentDto(DocumentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Document updates stamp UpdatedAt in the same way as the other types. Nothing here checks
        /// the path, so an update can move a document from one forAccess list to the other.
        /// </summary>
        public bool UpdateDocumentDto(DocumentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Deleting by Guid also ignores the path, so documents from both lists are removed through
        /// this one call.
        /// </summary>
        public bool DeleteDocumentDto(Guid id)
        {
            return GenericRepository.Delete<DocumentDto>(id);
        }

        /// <summary>
        /// Document types are listed with "name" and no path filter, unlike documents.
        /// </summary>
        public List<DocumentTypeDto> GetAllDocumentTypeDto()
        {
            return GenericRepository.GetAll<DocumentTypeDto>("name").ToList();
        }

        public DocumentTypeDto GetDocumentTypeDto(Guid id)
        {
            return GenericRepository.Get<DocumentTypeDto>(id);
        }

        public bool AddDocumentTypeDto(DocumentTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Document types are updated with the same timestamp-first order as every other type here.
        /// </summary>
        public bool UpdateDocumentTypeDto(DocumentTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;

            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Removes a document type by Guid. Nothing here checks whether any documents still refer
        /// to it before the delete.
        /// </summary>
        public bool DeleteDocumentTypeDto(Guid id)
        {
            return GenericRepository.Delete<DocumentTypeDto>(id);
        }
    }
}

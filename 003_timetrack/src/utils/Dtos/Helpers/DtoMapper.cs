using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.utils.Dtos.Helpers
{
    /// <summary>
    /// Copies between the extra-hour type DTOs: the general type (TypeExtraHourDto), a country's
    /// own type (TypeExtraHourByCountryDto) and an employee's own type (EmployeeTypeExtraHourDto).
    /// </summary>
    public static class DtoMapper
    {
        /// <summary>
        /// The country row of a type as edited in the list; its id is the type's
        /// IdTypeExtraHoursByCountry (a new id when it has none).
        /// </summary>
        public static TypeExtraHourByCountryDto ToTypeExtraHourByCountryDto(TypeExtraHourDto typeExtraHour, Guid idCountry)
        {
            return new TypeExtraHourByCountryDto
            {
                IdTypeExtraHoursByCountry = typeExtraHour.IdTypeExtraHoursByCountry ?? Guid.NewGuid(),
                IdTypeExtraHours = typeExtraHour.IdTypeExtraHours,
                IdCountry = idCountry,
                Code = typeExtraHour.Code,
                Factor = typeExtraHour.Factor,
                NumberHours = typeExtraHour.NumberHours
            };
        }

        /// <summary>
        /// A country's types as general types, each keeping the id of its country row.
        /// </summary>
        public static List<TypeExtraHourDto> ToTypeExtraHourDtoList(this List<TypeExtraHourByCountryDto> typesByCountry)
        {
            return typesByCountry.Select(x => new TypeExtraHourDto
            {
                IdTypeExtraHours = x.IdTypeExtraHours,
                IdTypeExtraHoursByCountry = x.IdTypeExtraHoursByCountry,
                Code = x.Code,
                Factor = x.Factor,
                NumberHours = x.NumberHours,
                CreatedAt = x.CreatedAt,
                UpdatedAt = x.UpdatedAt,
                DeletedAt = x.DeletedAt
            }).ToList();
        }

        /// <summary>
        /// An employee's own types as general types. The employee rows hold only the code, so
        /// factor and number of hours stay 0.
        /// </summary>
        public static List<TypeExtraHourDto> ToTypeExtraHourDtoList(this List<EmployeeTypeExtraHourDto> employeeTypes)
        {
            return employeeTypes.Select(x => new TypeExtraHourDto
            {
                IdTypeExtraHours = x.IdEmployeesTypeExtraHours,
                Code = x.Code,
                CreatedAt = x.CreatedAt,
                UpdatedAt = x.UpdatedAt,
                DeletedAt = x.DeletedAt
            }).ToList();
        }
    }
}

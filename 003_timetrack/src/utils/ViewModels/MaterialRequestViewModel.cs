using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// Wraps a MaterialRequestDto for the request list; MaterialRequest must be set before any
    /// wrapped property is used. Changes go straight to the wrapped request, which is what gets
    /// saved.
    /// </summary>
    public class MaterialRequestViewModel : IHasEmployeeDisplayInfo
    {
        public MaterialRequestDto MaterialRequest { get; set; }

        public Guid IdMaterialRequest
        {
            get { return MaterialRequest.IdMaterialRequest; }
            set { MaterialRequest.IdMaterialRequest = value; }
        }
        public Guid IdEmployee
        {
            get { return MaterialRequest.IdEmployees; }
            set { MaterialRequest.IdEmployees = value; }
        }
        public Guid IdMaterialRequestOptions
        {
            get { return MaterialRequest.IdMaterialRequestOptions; }
            set { MaterialRequest.IdMaterialRequestOptions = value; }
        }
        /// <summary>
        /// 0 pending, 1 approved, 2 rejected.
        /// </summary>
        public int Status
        {
            get { return MaterialRequest.Status; }
            set { MaterialRequest.Status = value; }
        }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }
}

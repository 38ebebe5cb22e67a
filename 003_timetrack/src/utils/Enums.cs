namespace time.track.utils.Enums
{
    /// <summary>
    /// Where a movement came from. It decides the default justification and which checks the
    /// movement goes through (approval, mobile and offline permissions, time restamping).
    /// </summary>
    public enum MovementSource
    {
        Device,
        Portal,
        PortalRequest,
        MobileApp,
        Sync,
        Manual,
        Manually,
        EmployeeManual,
        Vigilant,
        AccessControl,
        AutomaticInOut,
        AutomaticGeneration,
        CheckoutAutomatically,
        System
    }

    /// <summary>
    /// Why an operation returned Success false.
    /// </summary>
    public enum ErrorType
    {
        EmployeeNotFound,
        EmployeeIsNotEnable,
        UserIdNotFound,
        IdentityCardDateIsInvalid,
        A1DateIsInvalid,
        AptitudeExamsDateIsInvalid,
        DoubleMovement,
        AlreadyMovementInThisHour,
        MovementAlreadyExist,
        ObjectAlreadyExists,
        NotAllowPortalMovement,
        NotAllowMobileMovement,
        NotAllowOfflineMovement,
        NotAllowedToMovementOutOfHour,
        NotAllowedToMovementOnThisLocation,
        NeedToBeInZoneForMovimentsBeAccepted,
        CoordinatesNotValid,
        TaskNotFound,
        TaskNotInZone,
        ErrorSavingToDatabase
    }

    /// <summary>
    /// Kind of a node in the selection trees; None selects every kind.
    /// </summary>
    public enum TreeChildType
    {
        None,
        Department,
        Employee,
        Tasks,
        Plate,
        CanteenPlate,
        CanteenPlateType
    }

    /// <summary>
    /// Which tree the selection control builds.
    /// </summary>
    public enum TreeType
    {
        DepartmentsAll,
        DepartmentsEmployeesAll,
        DepartmentsEmployeesAllToId,
        DepartmentEmployeesIdZero,
        SectorsMovements,
        CostCenter,
        TaskManagement,
        WarningsEmployees,
        CanteenPlates,
        CanteenPlatesType,
        Custom
    }

    /// <summary>
    /// Kind of message box; its name is passed to ShowAlertBox.
    /// </summary>
    public enum AlertType
    {
        Success,
        Warning,
        Error
    }
}

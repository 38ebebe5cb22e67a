/*
 * Gives the program one named place for the fixed Guid ids it uses, grouped by kind: system
 * records, movement types, absence reasons, extra-hour and hour-bank types, day classifications,
 * scale rules, device commands, alert types, portal functions, log entries and a list default.
 * Each value is parsed once from its text when the class is first used and then read as a static
 * field, so every reader sees the same Guid. The fields are static readonly rather than const
 * because C# has no Guid constants; compare them with == or Equals, and do not use them as switch
 * case labels, attribute arguments or default parameter values.
 */
using System;

namespace time.track.logic
{
    /// <summary>
    /// Fixed ids of records the program relies on (system rows, types, alerts, portal functions).
    /// Ids that the code also spells out as literals keep that same value here.
    /// </summary>
    public static class Oids
    {
        // System records and defaults
        public static readonly Guid idCanteenPlatesType = Guid.Parse("f218c7c4-a0dc-44e6-9b59-e14d0fc546f0");
        /// <summary>
        /// Guid.Parse accepts this hyphenated 32-hex-digit form in either letter case. A single
        /// malformed value throws FormatException while the static fields are initialised, which
        /// fails the type initialiser, and from then on every access to any Oids member throws
        /// TypeInitializationException.
        /// </summary>
        public static readonly Guid idCardProfile = Guid.Parse("e380025b-e331-4323-8ca2-7bd758c66082");
        /// <summary>
        /// Static field initialisers run in the order written, before the first use of any member,
        /// and the runtime runs them only once even if several threads reach Oids at the same time.
        /// </summary>
        public static readonly Guid idCity = Guid.Parse("34e64f4f-07a3-4723-a660-27a1eef32f0d");
        /// <summary>
        /// idCostCenter and idDepartment differ only in their last hex digit, yet they are two
        /// separate Guids; a value compared against one never matches the other.
        /// </summary>
        public static readonly Guid idCostCenter = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf32");
        public static readonly Guid idCountry = Guid.Parse("45eebe60-f844-40e1-92d5-c1cc1527b450");
        public static readonly Guid idDepartment = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf33");
        public static readonly Guid idDevices = Guid.Parse("1b427d1e-48e0-43b4-b960-30020af78eaa");
        public static readonly Guid idDevicesType = Guid.Parse("e1d4e72d-43a4-47f8-903a-7fea1d83b0ea");
        public static readonly Guid idDoors = Guid.Parse("901aeedb-9382-472c-911b-183b299ddfb4");
        /// <summary>
        /// A readonly field cannot be reassigned after initialisation, and Guid is a value type, so
        /// a caller copying it into its own variable can change only that copy.
        /// </summary>
        public static readonly Guid idEmployee = Guid.Parse("b891125d-01f6-49ce-a0e7-1e15a67f51ab");
        public static readonly Guid idProfile = Guid.Parse("88ef540a-3a00-4187-9cd8-89bd5877e692");
        /// <summary>
        /// Every value here has nonzero digits, so none equals Guid.Empty; a DTO id still at its
        /// Guid.Empty default never matches any of these fields.
        /// </summary>
        public static readonly Guid idRolesAdmin = Guid.Parse("1517dfe0-faeb-4913-a669-d5a98fa4a209");
        public static readonly Guid idSchedules = Guid.Parse("0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af");
        public static readonly Guid idUsers = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fb");
        /// <summary>
        /// idUsersLP differs from idUsers only in its final character; they are distinct Guids, and
        /// one never compares equal to the other.
        /// </summary>
        public static readonly Guid idUsersLP = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fc");

        // Movement types and directions
        public static readonly Guid idMovimentsDirectionEntryExit = Guid.Parse("03d7e273-5bca-4f9f-baaa-ca150dd3f226");
        /// <summary>
        /// Holds the same value as idMovimentsTypeAccessGranted below, so the two fields compare
        /// equal and a check against either matches the same movement type.
        /// </summary>
        public static readonly Guid idMovimentsTypeAccessAllowed = Guid.Parse("36fed3ea-aede-4fa4-b826-b2e647d372b4");
        public static readonly Guid idMovimentsTypeAccessDenied = Guid.Parse("1915450a-6903-4e24-9bfc-ef107adb1c11");
        /// <summary>
        /// Parsed from the same text as idMovimentsTypeAccessAllowed; the two names stay
        /// interchangeable only while both literals stay identical.
        /// </summary>
        public static readonly Guid idMovimentsTypeAccessGranted = Guid.Parse("36fed3ea-aede-4fa4-b826-b2e647d372b4");
        public static readonly Guid idMovimentsTypeEntryAfterBreak = Guid.Parse("e1129b5a-e175-4e50-8a4c-01a4f89d5a53");
        public static readonly Guid idMovimentsTypeEntryAfterExteriorWork = Guid.Parse("85c61383-cda8-4aed-a743-0a4c2c2eb03b");
        /// <summary>
        /// Entry and exit of work, break and exterior work each have their own id; nothing in this
        /// class pairs an entry type with its exit type.
        /// </summary>
        public static readonly Guid idMovimentsTypeEntryWork = Guid.Parse("47dbbf47-5a16-4c7b-85eb-f85f88e83cce");
        public static readonly Guid idMovimentsTypeExitExtraHours = Guid.Parse("537680e4-965b-4464-a75d-9571fca36bb5");
        public static readonly Guid idMovimentsTypeExitForBreak = Guid.Parse("0570cc01-35b1-4060-a64b-dc047fcb5276");
        public static readonly Guid idMovimentsTypeExitToExteriorWork = Guid.Parse("9143b070-d77b-4109-9998-0f3fa0d3e3f6");
        public static readonly Guid idMovimentsTypeExitWork = Guid.Parse("15fdeb65-f005-4af2-bce3-b65007b2044a");
        /// <summary>
        /// idMovimentsTypeTaskStart and idMovimentsTypeTaskStop are distinct values, so code
        /// matching a task start does not match its stop.
        /// </summary>
        public static readonly Guid idMovimentsTypeTaskStart = Guid.Parse("84d060d0-e5a8-45f9-b867-5f3553d9418c");
        public static readonly Guid idMovimentsTypeTaskStop = Guid.Parse("414bd01e-d4f4-4873-a2f2-30b748b36440");

        // Absence reasons the calculation adds by itself
        public static readonly Guid idReasonsEarlyExit = Guid.Parse("b89aa670-1bda-413b-af87-52a447bbcce1");
        /// <summary>
        /// idReasonsFault and idReasonsFaultFixedSchedule are separate ids; a check on one kind of
        /// fault reason does not pick up the other.
        /// </summary>
        public static readonly Guid idReasonsFault = Guid.Parse("c2b895e6-414f-4d62-a8d1-c782c637eb12");
        public static readonly Guid idReasonsFaultFixedSchedule = Guid.Parse("5784b428-cbf9-416c-8376-882bfc0238cd");
        /// <summary>
        /// Each reason here has its own Guid, so code looking for late, early-exit or balance
        /// reasons has to name each one it wants.
        /// </summary>
        public static readonly Guid idReasonsHoursBalance = Guid.Parse("c1516efb-c833-4781-8bd4-942a130c4133");
        public static readonly Guid idReasonsLate = Guid.Parse("20eea126-cf8c-428a-a460-aee0c855793a");
        public static readonly Guid idReasonsMonthAbsence = Guid.Parse("9b8f0e6e-8702-4567-a0ce-acdf4d0f7505");

        // Extra-hour types
        public static readonly Guid idTypeExtraHoursAfterLimit = Guid.Parse("0575e747-5769-4780-a574-dcab62c3e75b");
        public static readonly Guid idTypeExtraHoursDay = Guid.Parse("adb5b5d1-406b-43ea-b519-4a3d72cbd87a");
        public static readonly Guid idTypeExtraHoursDefault = Guid.Parse("91e4aefd-7de7-4043-a580-2e9f172f4f07");
        public static readonly Guid idTypeExtraHoursFirstExtraHour = Guid.Parse("ae344134-f68a-499b-9440-54f1f34ab0e9");
        /// <summary>
        /// Some types have a night counterpart, such as FirstExtraHour and FirstExtraHourNight,
        /// SecondExtraHour and SecondExtraHourNight, OnDayOff and OnDayOffNight; each pair holds
        /// two different Guids.
        /// </summary>
        public static readonly Guid idTypeExtraHoursFirstExtraHourNight = Guid.Parse("a8e66682-64f4-4ab9-b8e2-d01064b15b68");
        public static readonly Guid idTypeExtraHoursHolidays = Guid.Parse("6b96ac3c-0287-42b9-b19e-f5ca74906dbb");
        public static readonly Guid idTypeExtraHoursNight = Guid.Parse("04433641-6ccd-4818-8d2b-c10e3d3c5f13");
        /// <summary>
        /// idTypeExtraHoursNocturnal and idTypeExtraHoursNight are two distinct values despite
        /// their similar names.
        /// </summary>
        public static readonly Guid idTypeExtraHoursNocturnal = Guid.Parse("4573c37b-a8de-4f2a-bd6f-c28430356fec");
        public static readonly Guid idTypeExtraHoursOnDayOff = Guid.Parse("18627f34-86f0-414f-8504-a3d4cb781c8b");
        public static readonly Guid idTypeExtraHoursOnDayOffNight = Guid.Parse("b60aabb4-2e87-4651-8da1-1c96b0e66452");
        public static readonly Guid idTypeExtraHoursSaturdays = Guid.Parse("ac803fd4-5626-40e3-9648-74894e3c9a6a");
        public static readonly Guid idTypeExtraHoursSecondExtraHour = Guid.Parse("f8899135-2c71-4764-ad71-273ebdddd473");
        public static readonly Guid idTypeExtraHoursSecondExtraHourNight = Guid.Parse("2e006477-2820-499d-a8d8-fa336c172e52");
        public static readonly Guid idTypeExtraHoursSundays = Guid.Parse("bc63196a-82c9-4ce7-a928-26a3f7c4ca49");
        public static readonly Guid idTypeExtraHoursThirdExtraHour = Guid.Parse("2f336564-bafd-4808-9993-8897b6572d48");
        /// <summary>
        /// UntilLimit and AfterLimit are separate ids, so the two sides of a limit are told apart
        /// only by which of these values is used.
        /// </summary>
        public static readonly Guid idTypeExtraHoursUntilLimit = Guid.Parse("20bc091b-dfce-43d9-b09d-d45a989ff211");
        public static readonly Guid idTypeExtraHoursWorkOnHolidays = Guid.Parse("520d0fc8-b512-4792-b2a1-f4b55b05751d");
        /// <summary>
        /// Saturdays, Sundays and Holidays are different Guids from WorkOnSaturdays, WorkOnSundays
        /// and WorkOnHolidays; each name maps to its own value.
        /// </summary>
        public static readonly Guid idTypeExtraHoursWorkOnSaturdays = Guid.Parse("b9575f6a-26ce-4813-84d0-e82bf987e40f");
        public static readonly Guid idTypeExtraHoursWorkOnSundays = Guid.Parse("7c788be4-4c5c-4c17-9ab1-3a5603fa752b");

        // Hour-bank entry types
        public static readonly Guid idTypeHoursPackageRealIgnore = Guid.Parse("df906829-91d2-45e2-a8c2-89ec65044acc");
        /// <summary>
        /// The two hour-bank entry types share no digits, and a type id that is neither of them
        /// matches neither field.
        /// </summary>
        public static readonly Guid idTypeHoursPackageRealPackageHours = Guid.Parse("28e78659-e182-484f-9a16-3db0aaffd012");

        // Day classifications of a work summary
        public static readonly Guid idWorkInformationDefault = Guid.Parse("64228efe-e338-4914-a0bc-a741a26ee547");
        /// <summary>
        /// The four day classifications, Default, ExtraHours, Incomplet and Normal, are distinct
        /// values; WorkResumeDto.IdWorkInformation starts as Guid.Empty, which matches none of
        /// them.
        /// </summary>
        public static readonly Guid idWorkInformationExtraHours = Guid.Parse("7d1d9c65-06b8-41db-80d4-dcc42f6ec7c7");
        public static readonly Guid idWorkInformationIncomplet = Guid.Parse("e4229458-87db-4bce-967e-5b725d5f6a36");
        public static readonly Guid idWorkInformationNormal = Guid.Parse("0eb23cf9-f2b1-4b01-b587-6ac2b258bf31");

        // Scale (shift planning) rules
        public static readonly Guid idScalesRulesEmployeeBirthday = Guid.Parse("aed8e0a8-385c-4265-a628-fe78b181a8fc");
        /// <summary>
        /// Each of the six scale rules has its own id; the month-hours and week-hours rules in
        /// particular are two separate values.
        /// </summary>
        public static readonly Guid idScalesRulesNumberMonthHours = Guid.Parse("bc06b90d-c57f-47bd-b816-79c3009b6090");
        public static readonly Guid idScalesRulesNumberOfDaysBetweenDifferentShifts = Guid.Parse("f6078493-72ec-4ec8-b65e-8d09e0595401");
        public static readonly Guid idScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays = Guid.Parse("36f82e6d-067d-426b-a638-2514c8e3ec72");
        public static readonly Guid idScalesRulesNumberOfHoursOfRestBetweenShifts = Guid.Parse("48bc5bd5-f4c6-4d33-bb3e-18f398538c9b");
        public static readonly Guid idScalesRulesNumberWeekHours = Guid.Parse("a57b7e37-07ff-43fa-8127-5c0f5fea37bb");

        // Device command types
        public static readonly Guid idCommandsDeleteUsers = Guid.Parse("8b24a90b-e7a0-49af-8198-96326a94edc9");
        /// <summary>
        /// idCommandsDeleteUsers and idCommandsSendUser are the two device command types named
        /// here, each with its own Guid.
        /// </summary>
        public static readonly Guid idCommandsSendUser = Guid.Parse("e67808c5-7ede-401b-a641-699ff47ee3c9");

        // Alert types
        public static readonly Guid idAlertsTypeAccessOnUnauthorizedDoors = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f11");
        /// <summary>
        /// Alert types are listed in name order, which is the quickest place to look for an
        /// existing alert before adding a new one.
        /// </summary>
        public static readonly Guid idAlertsTypeAnnuity = Guid.Parse("8117874e-5d10-47c9-bac9-0ac34e4411d1");
        public static readonly Guid idAlertsTypeApproveAbences = Guid.Parse("b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc");
        public static readonly Guid idAlertsTypeApproveMoviments = Guid.Parse("9b2888f4-b719-4c9c-9201-3964eab4e3e6");
        public static readonly Guid idAlertsTypeApproveVacations = Guid.Parse("48dedf33-5a46-4842-a112-01c15a3f46bb");
        public static readonly Guid idAlertsTypeApprovedRejectedInfo = Guid.Parse("2fa94e9a-6883-4db3-97a8-894086b36e53");
        public static readonly Guid idAlertsTypeBirthday = Guid.Parse("0edd2e55-50ef-424a-8cbc-bd2e7e969665");
        public static readonly Guid idAlertsTypeConsecutiveFaults = Guid.Parse("7f180702-50ba-4f39-9477-4e1a5822a782");
        public static readonly Guid idAlertsTypeConsecutivesLates = Guid.Parse("69c2b6f7-3c1d-4541-8538-5df6f0365c67");
        public static readonly Guid idAlertsTypeCountPeopleMaximunPeople = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f33");
        /// <summary>
        /// Several alert ids, such as these two count-people alerts, share all but their last hex
        /// digits; each still differs as a whole Guid, so a one-digit change turns one alert id
        /// into another.
        /// </summary>
        public static readonly Guid idAlertsTypeCountPeopleMinimunPeople = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f32");
        public static readonly Guid idAlertsTypeDayExtraHours = Guid.Parse("d361f8ab-4078-46aa-b829-bec5a9f10fca");
        public static readonly Guid idAlertsTypeDocumentsEnding = Guid.Parse("b176d3cf-cf8c-4069-a710-f9d16047f8dc");
        public static readonly Guid idAlertsTypeDocumentsNotFilled = Guid.Parse("28284901-2337-4942-a2d5-4ffc40c03fa1");
        public static readonly Guid idAlertsTypeEmployeesVacationsFaults = Guid.Parse("4c9adfcc-b7dc-4894-9eb6-466ea7ac1509");
        /// <summary>
        /// This id and others in the alert list share the same long prefix with the count-people
        /// alerts; only the final digits tell them apart.
        /// </summary>
        public static readonly Guid idAlertsTypeEntryExitDependencies = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f36");
        public static readonly Guid idAlertsTypeExpensesApprovedRejected = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f48");
        public static readonly Guid idAlertsTypeExpensesRequest = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f47");
        public static readonly Guid idAlertsTypeFixedScheduleFailure = Guid.Parse("fdc54dad-3ea7-4985-8650-eacc792bd882");
        public static readonly Guid idAlertsTypeHomeYears = Guid.Parse("2222a6f8-bfff-4372-92cd-9f32ba15f55a");
        public static readonly Guid idAlertsTypeImmediateLate = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f12");
        public static readonly Guid idAlertsTypeImmediateMovimentFailure = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f24");
        public static readonly Guid idAlertsTypeImmediateWhenMissingMovementsOnSchedule = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f19");
        public static readonly Guid idAlertsTypeImmediateWhenMovementsOutsideSchedule = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f18");
        public static readonly Guid idAlertsTypeInfoOfSchedule = Guid.Parse("acc065b7-9f07-4dbc-8658-979c5b21883f");
        public static readonly Guid idAlertsTypeLate = Guid.Parse("bea37f4e-16ab-4d35-a8cb-80133f51b6c4");
        /// <summary>
        /// idAlertsTypeLate, idAlertsTypeLateLimite, idAlertsTypeImmediateLate and
        /// idAlertsTypeMonthLate are four separate ids; matching one kind of late alert does not
        /// cover the others.
        /// </summary>
        public static readonly Guid idAlertsTypeLateLimite = Guid.Parse("f60fc103-3b9b-4a00-8273-d4c6c6ce019e");
        public static readonly Guid idAlertsTypeMarkAbsences = Guid.Parse("c843159b-7162-46b3-93fa-6620b5e95190");
        public static readonly Guid idAlertsTypeMarkMoviments = Guid.Parse("6534b33a-e945-432a-90fa-645669c3eb03");
        public static readonly Guid idAlertsTypeMarkVacations = Guid.Parse("520c60be-a294-4a5d-a37a-e2b20fafb567");
        public static readonly Guid idAlertsTypeMonthExtraHours = Guid.Parse("220949c5-1898-4a0c-bc81-578bd59a7450");
        public static readonly Guid idAlertsTypeMonthFaults = Guid.Parse("4b4b9821-d49a-43ad-8cb4-5b4438e77d37");
        public static readonly Guid idAlertsTypeMonthLate = Guid.Parse("f8d352ca-7e75-47c6-bdf4-8db2c5c5a690");
        public static readonly Guid idAlertsTypeMonthlyPayment = Guid.Parse("11fd47c3-31b4-4d85-8b41-289d404bab02");
        public static readonly Guid idAlertsTypeMovementsTasksToBeApproved = Guid.Parse("b2489468-cc6d-481c-9e5f-3f70cf39878d");
        public static readonly Guid idAlertsTypeMovementsWithReasons = Guid.Parse("201f34e5-58e4-42f1-8257-5522001cfb68");
        public static readonly Guid idAlertsTypeMovimentFailure = Guid.Parse("8f8c6ee5-c4c6-4883-ac29-a26c18ac7a4d");
        /// <summary>
        /// idAlertsTypeMovimentFailure, idAlertsTypeImmediateMovimentFailure and
        /// idAlertsTypeMovimentMissing are three different values.
        /// </summary>
        public static readonly Guid idAlertsTypeMovimentMissing = Guid.Parse("b1a5614b-f7b2-45d6-a351-5a9ade44e54d");
        public static readonly Guid idAlertsTypeNetworkFailure = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f13");
        public static readonly Guid idAlertsTypeNoMovementsUntilEntryTolerance = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f34");
        public static readonly Guid idAlertsTypePackageHoursAvailable = Guid.Parse("3c97e386-8854-443e-93aa-9dcad329dea0");
        public static readonly Guid idAlertsTypePortalWarnings = Guid.Parse("52540f29-60d2-454c-b873-94a6088c2530");
        public static readonly Guid idAlertsTypeProofOfLifeApproachingDate = Guid.Parse("5030d79c-4c88-46be-96f4-f8a1dd405196");
        public static readonly Guid idAlertsTypeProofOfLifeSuccess = Guid.Parse("7084a26c-dd45-4d88-9526-a6dbbd656804");
        /// <summary>
        /// The three proof-of-life alerts, ApproachingDate, Success and Suspended, have unrelated
        /// Guids.
        /// </summary>
        public static readonly Guid idAlertsTypeProofOfLifeSuspended = Guid.Parse("6763cc58-6d1a-49f2-ba92-091a62d73153");
        public static readonly Guid idAlertsTypeReactivation = Guid.Parse("c7e1fca4-7e18-4169-9350-97a2187738f6");
        public static readonly Guid idAlertsTypeReportsAvailaible = Guid.Parse("b95c2736-a053-473d-af2d-e974fe7a73b3");
        public static readonly Guid idAlertsTypeScheduleFailure = Guid.Parse("2bf5e5a9-2fcf-4b39-97c1-539588bbe43a");
        public static readonly Guid idAlertsTypeSchedulesChangesApproved = Guid.Parse("f955906a-f82f-4a35-9dc1-4de861ba6385");
        public static readonly Guid idAlertsTypeSchedulesChangesDeleted = Guid.Parse("50f8c300-1974-402a-93e4-ca8dc1281187");
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesApproved = Guid.Parse("a9a58802-36eb-4985-a891-91da2e53548e");
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesApprovedByEmployee = Guid.Parse("ef532943-09a0-4e64-802a-f6813297bc6a");
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesDeleted = Guid.Parse("50229d05-5ac8-4a0e-a44c-0acf9b339702");
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesRejected = Guid.Parse("968adf2f-f38d-46b0-b0db-2dbc439d5eb5");
        /// <summary>
        /// The ten SchedulesChanges alert ids keep the ...ByEmployee forms apart from the plain
        /// Employees forms; EmployeesApproved and EmployeesApprovedByEmployee, for instance, are
        /// different Guids.
        /// </summary>
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesRejectedByEmployee = Guid.Parse("a48c06f6-1851-45ff-b739-789da0ed0bf9");
        public static readonly Guid idAlertsTypeSchedulesChangesEmployeesRequest = Guid.Parse("d96499c7-33c1-4322-baf5-f08ffd6d584b");
        public static readonly Guid idAlertsTypeSchedulesChangesRejected = Guid.Parse("a320d2ce-6574-4adf-a5c9-80aaa3e104c3");
        public static readonly Guid idAlertsTypeSchedulesChangesRequest = Guid.Parse("f7de6d75-ff45-4d40-ad29-d2f21aa6667b");
        public static readonly Guid idAlertsTypeTemperature = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f16");
        public static readonly Guid idAlertsTypeTravelBreakDaysWithoutBreak = Guid.Parse("f8578fd4-54b9-48bd-ab8a-fbe7c21d32f8");
        public static readonly Guid idAlertsTypeTravelBreakOutsideHomeArea = Guid.Parse("95c9ed69-e817-4ef2-8b5f-2add2decc188");
        /// <summary>
        /// The three TravelBreak alerts are separate ids.
        /// </summary>
        public static readonly Guid idAlertsTypeTravelBreakYearLimit = Guid.Parse("0f20af02-64fb-4b86-83c7-48773b20fcd2");
        public static readonly Guid idAlertsTypeUnmarkVacations = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f21");
        public static readonly Guid idAlertsTypeUntrainedDays = Guid.Parse("df89b2ab-0993-4f2a-897a-9c6e6212e110");
        public static readonly Guid idAlertsTypeVacationsExceeded = Guid.Parse("732fd1e6-26c4-44fa-a6fb-bca49b6ae9a4");
        public static readonly Guid idAlertsTypeVisitorRegister = Guid.Parse("08d8268f-7d1f-4cc5-9380-0238302a9f10");
        public static readonly Guid idAlertsTypeWeekScheduleFailure = Guid.Parse("89d34083-5dce-45a2-b97e-0adff8a7b4b4");
        public static readonly Guid idAlertsTypeYearExtraHours = Guid.Parse("07bf95a0-9af5-4698-bbbf-1d04d445cab8");
        /// <summary>
        /// Year alerts are separate from their day and month counterparts above (DayExtraHours,
        /// MonthExtraHours, MonthFaults); each period has its own Guid.
        /// </summary>
        public static readonly Guid idAlertsTypeYearFaults = Guid.Parse("eb746775-5d5c-492e-993b-95f09a4d414d");

        // Portal functions checked by ValidateUserAccess
        public static readonly Guid idFunctionsPortalAccessAccessControlAccessZone = Guid.Parse("5defa543-3a5e-44bc-b321-5a3c00a9e310");
        /// <summary>
        /// All idFunctionsPortalAccess... names come first, then the idFunctionstimetrackPortal...
        /// names; both prefixes are spelled exactly as written, which matters when searching for a
        /// field.
        /// </summary>
        public static readonly Guid idFunctionsPortalAccessAccessControlAssignGroups = Guid.Parse("d3f4343e-d470-41e4-a537-54e716a7d85b");
        public static readonly Guid idFunctionsPortalAccessAccessControlAssignSchedules = Guid.Parse("8f91808e-f2fc-439e-9cad-b737a28ae196");
        public static readonly Guid idFunctionsPortalAccessAccessControlSchedules = Guid.Parse("e6d35a1b-85d7-473b-9aa6-728be86fc73d");
        public static readonly Guid idFunctionsPortalAccessAccessControlWeeklySchedule = Guid.Parse("ee742c01-d366-4bab-bcb3-50a5fe6f45e7");
        public static readonly Guid idFunctionsPortalAccessAuthenticationPath = Guid.Parse("c149cdcf-b164-4020-9765-d9928e9d76f9");
        public static readonly Guid idFunctionsPortalAccessCountPeopleDashboard = Guid.Parse("33c23932-9ddb-4b03-9dab-eb55c5cfb810");
        public static readonly Guid idFunctionsPortalAccessCountPeopleReportAccessZonesCapacity = Guid.Parse("ff657282-0a66-4f6f-9586-3503784eeff9");
        public static readonly Guid idFunctionsPortalAccessCountPeopleReportCountPeople = Guid.Parse("ccb2ce4c-2ecc-4396-8712-24ff665b5e60");
        public static readonly Guid idFunctionsPortalAccessCountPeopleReportCountPeopleByAccessZone = Guid.Parse("6032c1ad-dd5e-4e7e-a55a-0d63d42811d1");
        public static readonly Guid idFunctionsPortalAccessReportsDevicessAccess = Guid.Parse("b0286ba7-99f0-4d4c-ae2b-3755704d80fe");
        public static readonly Guid idFunctionsPortalAccessReportsEmployeesDetails = Guid.Parse("1cf8eeca-dfbc-45ce-8f19-6c9275d7c9b3");
        public static readonly Guid idFunctionsPortalAccessReportsEmployeessAccess = Guid.Parse("df6039fd-bc1f-4f3c-86e9-43fdcdfe53a7");
        public static readonly Guid idFunctionsPortalAccessReportsMovements = Guid.Parse("46030350-edfe-4ae6-880f-18921379732a");
        /// <summary>
        /// Access-zone functions exist three times, for access control, sport and visitors
        /// (idFunctionsPortalAccessAccessControlAccessZone, ...SportAccessZone,
        /// ...VisitorAccessZone); they are three different ids, and a check on one never matches
        /// another.
        /// </summary>
        public static readonly Guid idFunctionsPortalAccessSportAccessZone = Guid.Parse("a11a04bb-a53f-4e14-b25f-05a846cf9b20");
        public static readonly Guid idFunctionsPortalAccessSportAssignGroups = Guid.Parse("aa7b01c4-7433-40a6-89fd-e9cbaf28319b");
        public static readonly Guid idFunctionsPortalAccessSportAssignSchedule = Guid.Parse("ab45db8e-626a-4227-8af9-85e7deabd9f5");
        public static readonly Guid idFunctionsPortalAccessSportClass = Guid.Parse("75819580-7a0d-4b94-88c5-ef71c97d394b");
        public static readonly Guid idFunctionsPortalAccessSportClients = Guid.Parse("73d96a4d-8036-4dc8-a779-7830ed5d7495");
        public static readonly Guid idFunctionsPortalAccessSportClientsCreate = Guid.Parse("cb29637d-e4e3-4656-a1da-a16c15a2fc33");
        public static readonly Guid idFunctionsPortalAccessSportClientsUpdate = Guid.Parse("06c925e2-b94d-4ee2-8409-3dfc2c4f805e");
        public static readonly Guid idFunctionsPortalAccessSportReportAccessTime = Guid.Parse("7887a764-a97d-46f4-8d68-280f8668352a");
        public static readonly Guid idFunctionsPortalAccessSportReportClientAccess = Guid.Parse("65a6126c-31b8-4dc0-977d-5f4ae5dd25d2");
        /// <summary>
        /// idFunctionsPortalAccessSportReturnCard and idFunctionsPortalAccessVisitorsReturnCard are
        /// two different ids.
        /// </summary>
        public static readonly Guid idFunctionsPortalAccessSportReturnCard = Guid.Parse("e1773452-8369-4c07-a134-b832aa507589");
        public static readonly Guid idFunctionsPortalAccessSportTeamClass = Guid.Parse("fb11c2c5-6382-489b-92cb-d959f963cc4f");
        public static readonly Guid idFunctionsPortalAccessSportWeekSchedule = Guid.Parse("ad063f3a-0fb8-4ad9-9a68-0e569b492547");
        public static readonly Guid idFunctionsPortalAccessVisitorAccessZone = Guid.Parse("02c237cd-e43e-4c8b-80c7-04cce961c299");
        public static readonly Guid idFunctionsPortalAccessVisitors = Guid.Parse("c2704bc3-7ac8-408b-bbe9-eeddd50d4306");
        public static readonly Guid idFunctionsPortalAccessVisitorsAssignGroups = Guid.Parse("8b9e1cee-6b11-4f10-a4d5-9d6dd4b93438");
        public static readonly Guid idFunctionsPortalAccessVisitorsAssignSchedules = Guid.Parse("728979ed-66cb-4f15-9e3f-9cbb75d6796a");
        public static readonly Guid idFunctionsPortalAccessVisitorsEdit = Guid.Parse("e5a97147-6ddc-4397-bca9-e9026dd6b6b3");
        public static readonly Guid idFunctionsPortalAccessVisitorsNew = Guid.Parse("ee5257b7-623d-411d-bc49-ff2a29fbc44d");
        public static readonly Guid idFunctionsPortalAccessVisitorsReportsAccess = Guid.Parse("ea3a5813-af21-4e66-9746-843e848bf42c");
        public static readonly Guid idFunctionsPortalAccessVisitorsReportsAccessTime = Guid.Parse("deb623fc-b167-4fd7-8952-4dece177af42");
        public static readonly Guid idFunctionsPortalAccessVisitorsReturnCard = Guid.Parse("93778f24-f5e9-4d87-a8f8-b1cb08af0f20");
        public static readonly Guid idFunctionsPortalAccessVisitorsWeeklySchedule = Guid.Parse("cc108243-12d2-4b8e-88a0-81eff6914f79");
        public static readonly Guid idFunctionstimetrackPortalAiScheduleList = Guid.Parse("2b084f29-f2e4-4721-9bb7-449efdfbca7b");
        /// <summary>
        /// An area id and its Create, Delete and Update ids are four separate Guids, so a check on
        /// idFunctionstimetrackPortalConfigurationUsers does not match
        /// idFunctionstimetrackPortalConfigurationUsersCreate.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalConfigurationUsers = Guid.Parse("55642a74-d3ba-4552-a578-afcec395b23e");
        public static readonly Guid idFunctionstimetrackPortalConfigurationUsersCreate = Guid.Parse("2da22b82-0c76-4ca6-bbf4-d737bc2ea3f3");
        public static readonly Guid idFunctionstimetrackPortalConfigurationUsersDelete = Guid.Parse("6630fb20-8977-456c-842f-735d71628bcb");
        public static readonly Guid idFunctionstimetrackPortalConfigurationUsersUpdate = Guid.Parse("2dc611e7-b45b-491a-a93e-92c2064ee5ff");
        /// <summary>
        /// Alerts, Buzzer, News, Schedules, Warnings and Zones each carry four separate ids here,
        /// for Create, Read, Update and Delete.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAlertsCreate = Guid.Parse("eabacde4-286b-4628-a745-9f547a10853b");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAlertsDelete = Guid.Parse("27b65216-3809-4571-a15b-2631ae86cd24");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAlertsRead = Guid.Parse("6ecf9101-919a-47a1-be49-d8c205f919fc");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAlertsUpdate = Guid.Parse("185afdbb-85fb-4bd6-ae92-5b6722487a49");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExams = Guid.Parse("0d352733-ca86-49c1-94cc-db3862ed1e90");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsCreate = Guid.Parse("ac4afa8c-b92d-48d2-809b-99bfc39639ef");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsDelete = Guid.Parse("571c52b2-ee9b-4e93-baec-e4e9a0a100f7");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsUpdate = Guid.Parse("b97e90fc-dc78-4f33-80ad-fe97b49d63eb");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCities = Guid.Parse("d6645cdb-277b-407e-9861-afc82747211a");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesCreate = Guid.Parse("75e0b72b-9e98-46a5-b927-3b30e6f3c0b2");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesDelete = Guid.Parse("fa66afae-a42c-42c1-a645-942b54e43ffb");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesUpdate = Guid.Parse("8ae7d2a4-a6db-42f5-90f0-4ab474401735");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenter = Guid.Parse("ec7abb89-e427-42f2-b7b2-00ab2c471303");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate = Guid.Parse("34c5d47a-e0e2-4d9e-ab9c-c01d47632a82");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterDelete = Guid.Parse("2cd51e47-5490-488e-b303-3362e81860f6");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterUpdate = Guid.Parse("2b5b249b-4ebd-450f-a916-f60ba9a4bf0c");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountries = Guid.Parse("1ce8de5c-125b-4702-9c2d-5ed0db273780");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesCreate = Guid.Parse("34b5c5b6-6d79-4c6a-b658-430eff8dfe3c");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesDelete = Guid.Parse("a659ee9d-b8f2-41a1-9840-ef6399fd1281");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesUpdate = Guid.Parse("ecc2b80f-0584-4708-9821-f87da317b2bb");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList = Guid.Parse("852c0f5b-3de5-478a-aace-b9efb82b6094");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesMaterialRequestOptionsList = Guid.Parse("c10b7ce6-cdd7-4c54-92ae-839da47dd1ec");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesCreate = Guid.Parse("03f9985e-813d-40a7-88d9-cf1371d461c5");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesUpdate = Guid.Parse("812bb46e-7a83-4a46-ab42-85e36d55119d");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsBreakTypeRead = Guid.Parse("f448fda1-346d-44fe-a7d2-52a6d8d17c29");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsBuzzerCreate = Guid.Parse("7131ef47-03aa-4d30-b4cd-dc8c95cc87e9");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsBuzzerDelete = Guid.Parse("8304aa81-b3b9-4d57-9c80-0da57fb5597a");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsBuzzerRead = Guid.Parse("c7cbb06f-049d-4087-925d-074005bf78d1");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsBuzzerUpdate = Guid.Parse("68175d04-9bae-4ece-9999-695724912812");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsDepartmentsCreate = Guid.Parse("b4b9e7f8-733f-4d02-8298-1767ce00ed24");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsDepartmentsUpdate = Guid.Parse("29fe58b7-9ccd-4317-8cea-99a6d39c649e");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsReasonList = Guid.Parse("c69b11d7-dfbd-42b0-aac8-d497e08038c8");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsReasonListDelete = Guid.Parse("56295976-b0e4-4471-87e3-1ff618a235b3");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsReasonListNew = Guid.Parse("c325c6fd-510d-4554-b3c0-ca166bea204a");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsReasonListUpdate = Guid.Parse("73a5fa3c-ebac-41df-a612-d6ef3d2e9d39");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsServiceCreate = Guid.Parse("0974dc68-0f73-48e3-8ab6-4950e45fd5f0");
        public static readonly Guid idFunctionstimetrackPortalConfigurationsServiceUpdate = Guid.Parse("3e49203f-45bf-4d31-bb55-6e66a36f8da6");
        public static readonly Guid idFunctionstimetrackPortalDevicesSync = Guid.Parse("1d8ae5f2-038a-4c73-95e6-8b13977a546b");
        public static readonly Guid idFunctionstimetrackPortalEmployeesProofOfLifeReportEmployees = Guid.Parse("ef75fa12-3913-4803-9c89-b9d05721daf9");
        public static readonly Guid idFunctionstimetrackPortalEmployeesProofOfLifeReportStatistics = Guid.Parse("b62a0af3-0ca6-44ce-9474-c05be0876ea3");
        public static readonly Guid idFunctionstimetrackPortalEmployeesTreatment = Guid.Parse("8401dbb6-0e35-4e22-a7f9-4c45584effba");
        public static readonly Guid idFunctionstimetrackPortalImportExport = Guid.Parse("cb540b3a-5265-475f-ae63-3a1d42e24df1");
        public static readonly Guid idFunctionstimetrackPortalMaterialRequisition = Guid.Parse("439662e6-0861-4867-bf3d-6218f3f1b00b");
        public static readonly Guid idFunctionstimetrackPortalMaterialRequisitionApprove = Guid.Parse("110787cb-097e-43c6-a0c7-f0fe7f0e6d1c");
        public static readonly Guid idFunctionstimetrackPortalMaterialRequisitionCreate = Guid.Parse("2cf93d40-cc5c-4d8a-b1ac-de835912131a");
        public static readonly Guid idFunctionstimetrackPortalMaterialRequisitionUpdate = Guid.Parse("ead7580b-ca46-4af3-8b48-553fdd92a9de");
        public static readonly Guid idFunctionstimetrackPortalMonthResume = Guid.Parse("b64fe61f-9aa3-4a72-92d5-f7fbef74ab16");
        public static readonly Guid idFunctionstimetrackPortalMovimentsDelete = Guid.Parse("46c9175d-3c8c-4ffa-9528-b19193a393c9");
        /// <summary>
        /// idFunctionstimetrackPortalMovimentsDelete and
        /// idFunctionstimetrackPortalMovimentsUpdateDeleteMoviment are different ids, although both
        /// names speak of deleting.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalMovimentsUpdateDeleteMoviment = Guid.Parse("5b8f4a92-6c52-4fad-bb5a-0a73799423d5");
        public static readonly Guid idFunctionstimetrackPortalMovimentsUpdateEditMovimentChangeParameters = Guid.Parse("e95e6e58-bff5-4f3c-8925-6536cb8ee350");
        public static readonly Guid idFunctionstimetrackPortalNewsCreate = Guid.Parse("46bf2a2f-d401-4af7-b160-6a7a1858918c");
        public static readonly Guid idFunctionstimetrackPortalNewsDelete = Guid.Parse("81fc45e9-2106-4fc2-97f4-0e1619404698");
        public static readonly Guid idFunctionstimetrackPortalNewsRead = Guid.Parse("f0d37fa1-2fb8-4ced-9b53-3ba784e3a07d");
        public static readonly Guid idFunctionstimetrackPortalNewsUpdate = Guid.Parse("7c906a8e-7c7b-44ee-90ea-f9b932a7075c");
        public static readonly Guid idFunctionstimetrackPortalPackageHoursApprove = Guid.Parse("c542cc41-9c67-4dae-816f-bbbfc75cf929");
        public static readonly Guid idFunctionstimetrackPortalPackageHoursAvailable = Guid.Parse("738bdac6-9dc1-4752-8a76-b9f032251f0f");
        public static readonly Guid idFunctionstimetrackPortalPackageHoursReport = Guid.Parse("36a53df5-876b-4f15-94b3-ef382e1ca760");
        public static readonly Guid idFunctionstimetrackPortalPackageHoursResume = Guid.Parse("67604556-b969-48f6-a743-4b700b7a9c0a");
        public static readonly Guid idFunctionstimetrackPortalPackageHoursToJustificationByEmployee = Guid.Parse("a94257ad-3163-4e33-b7dc-ac6f0a8bc542");
        public static readonly Guid idFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours = Guid.Parse("fc9d88bb-68ad-4628-b659-c897251d9f9f");
        public static readonly Guid idFunctionstimetrackPortalReportEmployeesNightWork = Guid.Parse("a42afe5d-fc4e-451f-9557-06264209448d");
        public static readonly Guid idFunctionstimetrackPortalReportTimeSheet = Guid.Parse("8bd7efa4-cee0-4605-a99c-ee1df0d0f000");
        public static readonly Guid idFunctionstimetrackPortalReportsAbsences = Guid.Parse("80eb863a-1b37-4497-a52d-a406ae33bd6f");
        public static readonly Guid idFunctionstimetrackPortalReportsAbsencesExceptions = Guid.Parse("fe054ed9-a0b9-4a5e-8b4d-cd8234ba15ca");
        public static readonly Guid idFunctionstimetrackPortalReportsAudit = Guid.Parse("edd5ba00-2d88-46e4-a9a3-f4406ead5e6f");
        public static readonly Guid idFunctionstimetrackPortalReportsDayResume = Guid.Parse("fe1a0f47-5d72-4f5c-9d9a-bf32516739d5");
        /// <summary>
        /// idFunctionstimetrackPortalReportsDayResume and
        /// idFunctionstimetrackPortalReportsDayResumeWeek are distinct values.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalReportsDayResumeWeek = Guid.Parse("e0c07ad4-e8b3-4e9e-b38e-68338b8c2a69");
        /// <summary>
        /// Some report names occur under both prefixes, for example ReportsEmployeesDetails under
        /// idFunctionsPortalAccess and idFunctionstimetrackPortal; they are different Guids.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalReportsEmployeesDetails = Guid.Parse("c7c15e49-fda4-4465-bea6-8c5105868472");
        public static readonly Guid idFunctionstimetrackPortalReportsEmployeesResume = Guid.Parse("c8f22af2-38f4-4c2c-a951-b65b37e627ea");
        public static readonly Guid idFunctionstimetrackPortalReportsExtraHours = Guid.Parse("5369e670-f239-4750-bd41-2ab89b886e83");
        public static readonly Guid idFunctionstimetrackPortalReportsLateResume = Guid.Parse("80b3859d-2174-47c5-aad5-716b1ca12ec0");
        public static readonly Guid idFunctionstimetrackPortalReportsMoviments = Guid.Parse("65c03928-96c7-4b75-a05e-032745197e7c");
        public static readonly Guid idFunctionstimetrackPortalReportsVacations = Guid.Parse("a16c7b3e-b616-4f16-8de9-ce1fcbcaef59");
        /// <summary>
        /// idFunctionstimetrackPortalReportsVacations and
        /// idFunctionstimetrackPortalReportsVacationsOverall are separate ids.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalReportsVacationsOverall = Guid.Parse("8897cfc4-cab5-4a2a-9f18-a384c236a289");
        public static readonly Guid idFunctionstimetrackPortalScalesCreate = Guid.Parse("9d37f614-1dee-4d59-99c3-942c38ff4079");
        public static readonly Guid idFunctionstimetrackPortalScalesUpdate = Guid.Parse("d42cb6b4-a779-4d4e-9475-0b7de3e0e46b");
        /// <summary>
        /// The SchedulesChanges function ids differ from the SchedulesChanges alert-type ids above;
        /// each group keeps its own values.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalSchedulesChangesEmployees = Guid.Parse("c09ccf64-42cf-4ec7-acca-770357976499");
        public static readonly Guid idFunctionstimetrackPortalSchedulesChangesList = Guid.Parse("53cc181d-1d71-4bf8-956d-8114a753232d");
        public static readonly Guid idFunctionstimetrackPortalSchedulesChangesRequests = Guid.Parse("da960145-f3cc-4c5c-9f5f-457de32ffa9a");
        public static readonly Guid idFunctionstimetrackPortalSchedulesCreate = Guid.Parse("e5d7195f-987c-45fd-bb07-c9f360867d14");
        public static readonly Guid idFunctionstimetrackPortalSchedulesDelete = Guid.Parse("bc5b10fb-4c4f-4c95-8510-b1d77535bf85");
        public static readonly Guid idFunctionstimetrackPortalSchedulesRead = Guid.Parse("04608c3c-3e5d-4889-ba6d-b5567a524863");
        public static readonly Guid idFunctionstimetrackPortalSchedulesUpdate = Guid.Parse("73a5de0f-9bce-4e36-ae7d-2277e8cca814");
        /// <summary>
        /// idFunctionstimetrackPortalServiceScales is separate from the Scales Create and Update
        /// ids just above.
        /// </summary>
        public static readonly Guid idFunctionstimetrackPortalServiceScales = Guid.Parse("e607d5ae-3f81-4c2b-bcbe-c6fe54b96bb9");
        public static readonly Guid idFunctionstimetrackPortalStatistics = Guid.Parse("fe000974-9c73-4f8f-9515-8116f42b501a");
        public static readonly Guid idFunctionstimetrackPortalTaskManagementReportMovementsWeekView = Guid.Parse("2c47603d-0d29-4bb0-8089-87f8a2c971c1");
        public static readonly Guid idFunctionstimetrackPortalTaskManagementValidatedForExport = Guid.Parse("3223fa6f-10a5-412b-a4c4-3c01fbdbbce7");
        public static readonly Guid idFunctionstimetrackPortalWarningsCreate = Guid.Parse("f9efe456-725a-4beb-8bcc-dfb284c70fa2");
        public static readonly Guid idFunctionstimetrackPortalWarningsDelete = Guid.Parse("3275aa9b-848c-4fb2-b296-a6c766ca1e21");
        public static readonly Guid idFunctionstimetrackPortalWarningsRead = Guid.Parse("9a306252-30be-4ac9-96f4-ce793d91912f");
        public static readonly Guid idFunctionstimetrackPortalWarningsUpdate = Guid.Parse("b669de6d-8ab8-419c-978c-f6a63e1605e7");
        public static readonly Guid idFunctionstimetrackPortalZonesCreate = Guid.Parse("abc37ecc-6a6a-49fe-95d7-7e70af08bcfe");
        public static readonly Guid idFunctionstimetrackPortalZonesDelete = Guid.Parse("bfea1e28-3b33-4b18-8848-e8e40e10439b");
        public static readonly Guid idFunctionstimetrackPortalZonesRead = Guid.Parse("97a82fd8-3722-4ee7-ba34-3781d71e24a6");
        public static readonly Guid idFunctionstimetrackPortalZonesUpdate = Guid.Parse("cf534243-8aa0-48d3-8507-5375a385997b");

        // Portal log entries
        public static readonly Guid SourceUI = Guid.Parse("2c5e6e46-5845-47e0-8200-19eb4d8a7ea2");
        public static readonly Guid msgError = Guid.Parse("11d75a6d-7e77-4fc5-a510-2d50dff1ddb1");
        /// <summary>
        /// Each log-entry field has its own value, and none repeats another field in this class.
        /// </summary>
        public static readonly Guid msgTypeReport = Guid.Parse("5eeaf7f8-66b3-4d08-8ef6-17de8d74f7f9");

        // Generic list entries
        public static readonly Guid DefaultF = Guid.Parse("f4d92aec-a36b-49a3-be1b-3ef27f4d8121");
    }
}

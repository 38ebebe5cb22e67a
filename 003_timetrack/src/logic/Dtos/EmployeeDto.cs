/*
 * Holds one employee row: links to department, profile, places and cost center as Guids, behaviour
 * and approval settings as ints and bools, and personal data as encrypted text. Each Decrypt
 * property is a computed view over one stored string that decrypts on every get and re-encrypts on
 * every set, so nothing is cached and assigning through the view replaces the stored ciphertext.
 * Date fields travel as encrypted text in one fixed format and are parsed back with
 * SharedUtils.GetDateTime on each read.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Employee record. Personal fields hold encrypted text; each unmapped ...Decrypt property reads
/// and writes the plain value through CryptorEngine, so only the encrypted column is persisted.
/// </summary>
[TableName("Employees")]
public class EmployeeDto
{
    /// <summary>
    /// A new instance gets a fresh key from Guid.NewGuid; IdEmployee reads back this same value.
    /// </summary>
    [Key]
    public Guid IdEmployees { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Read-only alias of IdEmployees for callers that use the singular name; not persisted.
    /// </summary>
    [NotMapped] public Guid IdEmployee => IdEmployees;

    /// <summary>
    /// Number is an int starting at 0, kept apart from RhEmployeeNumber, which is text.
    /// </summary>
    public int Number { get; set; } = 0;
    /// <summary>
    /// Name and Initials are stored as plain text with no Decrypt view beside them.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string Initials { get; set; } = string.Empty;
    public string RhEmployeeNumber { get; set; } = string.Empty;
    public string ActiveDirName { get; set; } = string.Empty;
    public string Photo { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;

    /// <summary>
    /// The link Guids below start at Guid.Empty rather than null, so an unset link reads as
    /// Guid.Empty.
    /// </summary>
    public Guid IdDepartment { get; set; } = Guid.Empty;
    public Guid IdProfile { get; set; } = Guid.Empty;
    public Guid IdAcademicDegree { get; set; } = Guid.Empty;
    /// <summary>
    /// Null when the employee has no fixed cost center of its own.
    /// </summary>
    public Guid? IdCostCenter { get; set; } = null;
    /// <summary>
    /// These place fields hold Guids, not names or codes.
    /// </summary>
    public Guid City { get; set; } = Guid.Empty;
    public Guid Country { get; set; } = Guid.Empty;
    public Guid Nationality { get; set; } = Guid.Empty;
    public Guid PassportCountry { get; set; } = Guid.Empty;
    public Guid IdentityTicketCity { get; set; } = Guid.Empty;

    /// <summary>
    /// 0, 3 and 4 are the approved states the queries treat as active employees.
    /// </summary>
    public int TypeOfApproval { get; set; } = 0;
    /// <summary>
    /// Enable starts false, so a newly built employee stays disabled until it is set.
    /// </summary>
    public bool Enable { get; set; } = false;
    /// <summary>
    /// 0 is male; any other value is shown as female.
    /// </summary>
    public int Gender { get; set; } = 0;
    public int MaritalStatus { get; set; } = 0;

    public bool FixedCostCenter { get; set; } = false;
    public bool DifferentTypeExtraHours { get; set; } = false;
    /// <summary>
    /// IgnoreExtraHours and IgnoreHolidays are nullable but start false, so null only comes from a
    /// stored value or an explicit assignment.
    /// </summary>
    public bool? IgnoreExtraHours { get; set; } = false;
    public bool? IgnoreHolidays { get; set; } = false;
    /// <summary>
    /// The int flags below use 1 for yes.
    /// </summary>
    public int RemoveLunchHour { get; set; } = 0;
    public int RemoveLunchHourWithoutMoviments { get; set; } = 0;
    public int AllowAllTasks { get; set; } = 0;
    public int AllowAllZones { get; set; } = 0;
    public int DevicePrivilege { get; set; } = 0;
    public DateTime? A1 { get; set; } = null;

    /// <summary>
    /// Dates below are kept as encrypted "yyyy-MM-dd HH:mm:ss" text, not as date columns.
    /// </summary>
    public string DateBirth { get; set; } = string.Empty;
    /// <summary>
    /// The getter decrypts DateBirth and then parses it; the setter formats and then encrypts.
    /// Example: assigning 17 May 1990 stores the encrypted form of "1990-05-17 00:00:00", and
    /// reading it back yields that date at midnight.
    /// </summary>
    [NotMapped] public DateTime DateBirthDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(DateBirth)); set => DateBirth = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string JoinDate { get; set; } = string.Empty;
    /// <summary>
    /// JoinDateDecrypt follows the same decrypt-and-parse round trip as DateBirthDecrypt, and so
    /// does PublicFunctionJoinDateDecrypt below it.
    /// </summary>
    [NotMapped] public DateTime JoinDateDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(JoinDate)); set => JoinDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string PublicFunctionJoinDate { get; set; } = string.Empty;
    [NotMapped] public DateTime PublicFunctionJoinDateDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(PublicFunctionJoinDate)); set => PublicFunctionJoinDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    /// <summary>
    /// ExitDate is exposed only as its stored text, with no date view next to it, so callers work
    /// with that text directly.
    /// </summary>
    public string ExitDate { get; set; } = string.Empty;
    public string IdentityTicketDate { get; set; } = string.Empty;
    /// <summary>
    /// IdentityTicketDateDecrypt uses the same fixed-format round trip as the other date views.
    /// </summary>
    [NotMapped] public DateTime IdentityTicketDateDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(IdentityTicketDate)); set => IdentityTicketDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }

    /// <summary>
    /// From here down each stored string is paired with a view that calls CryptorEngine.Decrypt on
    /// every read and CryptorEngine.Encrypt on every write; setting the stored property directly
    /// skips encryption, so values should be assigned through the view.
    /// </summary>
    public string IdentityTicket { get; set; } = string.Empty;
    [NotMapped] public string IdentityTicketDecrypt { get => CryptorEngine.Decrypt(IdentityTicket); set => IdentityTicket = CryptorEngine.Encrypt(value); }
    public string FiscalNumber { get; set; } = string.Empty;
    [NotMapped] public string FiscalNumberDecrypt { get => CryptorEngine.Decrypt(FiscalNumber); set => FiscalNumber = CryptorEngine.Encrypt(value); }
    public string SocialSecurity { get; set; } = string.Empty;
    [NotMapped] public string SocialSecurityDecrypt { get => CryptorEngine.Decrypt(SocialSecurity); set => SocialSecurity = CryptorEngine.Encrypt(value); }
    public string PassportNumber { get; set; } = string.Empty;
    [NotMapped] public string PassportNumberDecrypt { get => CryptorEngine.Decrypt(PassportNumber); set => PassportNumber = CryptorEngine.Encrypt(value); }
    public string Address { get; set; } = string.Empty;
    [NotMapped] public string AddressDecrypt { get => CryptorEngine.Decrypt(Address); set => Address = CryptorEngine.Encrypt(value); }
    public string PostalCode { get; set; } = string.Empty;
    [NotMapped] public string PostalCodeDecrypt { get => CryptorEngine.Decrypt(PostalCode); set => PostalCode = CryptorEngine.Encrypt(value); }
    /// <summary>
    /// Company and personal contact fields are separate encrypted columns, so changing one never
    /// touches the other.
    /// </summary>
    public string CompanyEmail { get; set; } = string.Empty;
    [NotMapped] public string CompanyEmailDecrypt { get => CryptorEngine.Decrypt(CompanyEmail); set => CompanyEmail = CryptorEngine.Encrypt(value); }
    public string CompanyPhone { get; set; } = string.Empty;
    [NotMapped] public string CompanyPhoneDecrypt { get => CryptorEngine.Decrypt(CompanyPhone); set => CompanyPhone = CryptorEngine.Encrypt(value); }
    public string CompanyMobilePhone { get; set; } = string.Empty;
    [NotMapped] public string CompanyMobilePhoneDecrypt { get => CryptorEngine.Decrypt(CompanyMobilePhone); set => CompanyMobilePhone = CryptorEngine.Encrypt(value); }
    public string PersonalEmail { get; set; } = string.Empty;
    [NotMapped] public string PersonalEmailDecrypt { get => CryptorEngine.Decrypt(PersonalEmail); set => PersonalEmail = CryptorEngine.Encrypt(value); }
    public string PersonalHousePhone { get; set; } = string.Empty;
    [NotMapped] public string PersonalHousePhoneDecrypt { get => CryptorEngine.Decrypt(PersonalHousePhone); set => PersonalHousePhone = CryptorEngine.Encrypt(value); }
    public string PersonalMobilePhone { get; set; } = string.Empty;
    [NotMapped] public string PersonalMobilePhoneDecrypt { get => CryptorEngine.Decrypt(PersonalMobilePhone); set => PersonalMobilePhone = CryptorEngine.Encrypt(value); }
    public string BloodType { get; set; } = string.Empty;
    [NotMapped] public string BloodTypeDecrypt { get => CryptorEngine.Decrypt(BloodType); set => BloodType = CryptorEngine.Encrypt(value); }
    /// <summary>
    /// Two emergency contacts are kept as fixed numbered pairs of name and phone, each value
    /// encrypted on its own.
    /// </summary>
    public string EmergencyName1 { get; set; } = string.Empty;
    [NotMapped] public string EmergencyName1Decrypt { get => CryptorEngine.Decrypt(EmergencyName1); set => EmergencyName1 = CryptorEngine.Encrypt(value); }
    public string EmergencyPhone1 { get; set; } = string.Empty;
    [NotMapped] public string EmergencyPhone1Decrypt { get => CryptorEngine.Decrypt(EmergencyPhone1); set => EmergencyPhone1 = CryptorEngine.Encrypt(value); }
    public string EmergencyName2 { get; set; } = string.Empty;
    [NotMapped] public string EmergencyName2Decrypt { get => CryptorEngine.Decrypt(EmergencyName2); set => EmergencyName2 = CryptorEngine.Encrypt(value); }
    public string EmergencyPhone2 { get; set; } = string.Empty;
    [NotMapped] public string EmergencyPhone2Decrypt { get => CryptorEngine.Decrypt(EmergencyPhone2); set => EmergencyPhone2 = CryptorEngine.Encrypt(value); }
    /// <summary>
    /// Notes goes through the same encrypt and decrypt view as the other personal fields.
    /// </summary>
    public string Notes { get; set; } = string.Empty;
    [NotMapped] public string NotesDecrypt { get => CryptorEngine.Decrypt(Notes); set => Notes = CryptorEngine.Encrypt(value); }

    /// <summary>
    /// Not persisted; the portal fills it with the resolved photo address after loading.
    /// </summary>
    [NotMapped] public string PhotoUrl { get; set; } = string.Empty;

    /// <summary>
    /// UpdatedAt and DeletedAt start null; CreatedAt takes the local time when the instance is
    /// built.
    /// </summary>
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}

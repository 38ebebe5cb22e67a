/*
 * Visitor record mapped to the Visitors table. Most personal text and date columns hold the output
 * of CryptorEngine.Encrypt. Each of them has a [NotMapped] companion ending in Decrypt that
 * decrypts on every read and encrypts on every write, so plain values should go through the
 * companion. Dates are formatted as "yyyy-MM-dd HH:mm:ss" before encryption and parsed back with
 * SharedUtils.GetDateTime after decryption. Ids, flags, counters, timestamps and some text fields,
 * such as Name, have no companion and hold exactly what is assigned.
 */
namespace time.track.logic.Dtos;

[TableName("Visitors")]
public class VisitorDto
{
    [Key]
    public Guid IdVisitors { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public int Number { get; set; } = 0;
    public string Company { get; set; } = string.Empty;
    /// <summary>
    /// The companion keeps no copy of its own. Each read decrypts Company again, and each write
    /// replaces Company. If plain text is assigned to Company directly, that text is what Decrypt
    /// receives on the next read.
    /// </summary>
    [NotMapped] public string CompanyDecrypt { get => CryptorEngine.Decrypt(Company); set => Company = CryptorEngine.Encrypt(value); }
    public string Observations { get; set; } = string.Empty;
    [NotMapped] public string ObservationsDecrypt { get => CryptorEngine.Decrypt(Observations); set => Observations = CryptorEngine.Encrypt(value); }

    public Guid IdDocuments { get; set; } = Guid.Empty;
    public string DocNumber { get; set; } = string.Empty;
    /// <summary>
    /// Only the document number text goes through CryptorEngine; the IdDocuments Guid beside it is
    /// stored as assigned.
    /// </summary>
    [NotMapped] public string DocNumberDecrypt { get => CryptorEngine.Decrypt(DocNumber); set => DocNumber = CryptorEngine.Encrypt(value); }
    public string Password { get; set; } = string.Empty;
    public string Template { get; set; } = string.Empty;
    /// <summary>
    /// Unless assigned, a new visitor starts with AllowAcess true and Active false.
    /// </summary>
    public bool AllowAcess { get; set; } = true;
    public Guid IdUsers { get; set; } = Guid.Empty;
    public string RegisterDate { get; set; } = string.Empty;
    /// <summary>
    /// Setting the companion formats the DateTime with a pattern that has no fractional seconds,
    /// then encrypts that text. Sub-second parts are therefore dropped, and a value read back is
    /// cut to the whole second.
    /// </summary>
    [NotMapped] public DateTime RegisterDateDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(RegisterDate)); set => RegisterDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public bool Active { get; set; } = false;
    public Guid IdCardProfile { get; set; } = Guid.Empty;

    public int Gender { get; set; } = 0;
    /// <summary>
    /// This id is nullable and defaults to null, unlike the other ids in this class, which use
    /// Guid.Empty.
    /// </summary>
    public Guid? IdVisitorCardRequisition { get; set; } = null;
    public int Master { get; set; } = 0;

    public string DateBirth { get; set; } = string.Empty;
    /// <summary>
    /// Like every date companion here, the stored column is encrypted text, so comparing by date
    /// means decrypting each row first.
    /// </summary>
    [NotMapped] public DateTime DateBirthDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(DateBirth)); set => DateBirth = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string Profession { get; set; } = string.Empty;
    [NotMapped] public string ProfessionDecrypt { get => CryptorEngine.Decrypt(Profession); set => Profession = CryptorEngine.Encrypt(value); }
    public string Address { get; set; } = string.Empty;
    [NotMapped] public string AddressDecrypt { get => CryptorEngine.Decrypt(Address); set => Address = CryptorEngine.Encrypt(value); }
    public string FiscalNumber { get; set; } = string.Empty;
    [NotMapped] public string FiscalNumberDecrypt { get => CryptorEngine.Decrypt(FiscalNumber); set => FiscalNumber = CryptorEngine.Encrypt(value); }
    public string MaritalStatus { get; set; } = string.Empty;
    [NotMapped] public string MaritalStatusDecrypt { get => CryptorEngine.Decrypt(MaritalStatus); set => MaritalStatus = CryptorEngine.Encrypt(value); }
    public string Phone { get; set; } = string.Empty;
    [NotMapped] public string PhoneDecrypt { get => CryptorEngine.Decrypt(Phone); set => Phone = CryptorEngine.Encrypt(value); }
    public string Cellphone { get; set; } = string.Empty;
    [NotMapped] public string CellphoneDecrypt { get => CryptorEngine.Decrypt(Cellphone); set => Cellphone = CryptorEngine.Encrypt(value); }
    public string Email { get; set; } = string.Empty;
    [NotMapped] public string EmailDecrypt { get => CryptorEngine.Decrypt(Email); set => Email = CryptorEngine.Encrypt(value); }
    public string Protocol { get; set; } = string.Empty;
    [NotMapped] public string ProtocolDecrypt { get => CryptorEngine.Decrypt(Protocol); set => Protocol = CryptorEngine.Encrypt(value); }
    public string Package { get; set; } = string.Empty;
    [NotMapped] public string PackageDecrypt { get => CryptorEngine.Decrypt(Package); set => Package = CryptorEngine.Encrypt(value); }
    public string Family { get; set; } = string.Empty;
    [NotMapped] public string FamilyDecrypt { get => CryptorEngine.Decrypt(Family); set => Family = CryptorEngine.Encrypt(value); }
    public string DateRegistration { get; set; } = string.Empty;
    [NotMapped] public DateTime DateRegistrationDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(DateRegistration)); set => DateRegistration = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string HealthObservations { get; set; } = string.Empty;
    [NotMapped] public string HealthObservationsDecrypt { get => CryptorEngine.Decrypt(HealthObservations); set => HealthObservations = CryptorEngine.Encrypt(value); }
    public string EmergencyName { get; set; } = string.Empty;
    [NotMapped] public string EmergencyNameDecrypt { get => CryptorEngine.Decrypt(EmergencyName); set => EmergencyName = CryptorEngine.Encrypt(value); }
    public string EmergencyPhone { get; set; } = string.Empty;
    [NotMapped] public string EmergencyPhoneDecrypt { get => CryptorEngine.Decrypt(EmergencyPhone); set => EmergencyPhone = CryptorEngine.Encrypt(value); }
    /// <summary>
    /// Weight is text in both the stored form and the decrypted form, so numeric use needs parsing.
    /// </summary>
    public string Weight { get; set; } = string.Empty;
    [NotMapped] public string WeightDecrypt { get => CryptorEngine.Decrypt(Weight); set => Weight = CryptorEngine.Encrypt(value); }
    public string Goals { get; set; } = string.Empty;
    [NotMapped] public string GoalsDecrypt { get => CryptorEngine.Decrypt(Goals); set => Goals = CryptorEngine.Encrypt(value); }
    public string Preferences { get; set; } = string.Empty;
    [NotMapped] public string PreferencesDecrypt { get => CryptorEngine.Decrypt(Preferences); set => Preferences = CryptorEngine.Encrypt(value); }
    public string PersonalTrainerName { get; set; } = string.Empty;
    [NotMapped] public string PersonalTrainerNameDecrypt { get => CryptorEngine.Decrypt(PersonalTrainerName); set => PersonalTrainerName = CryptorEngine.Encrypt(value); }
    public string PersonalTrainerSchedule { get; set; } = string.Empty;
    [NotMapped] public string PersonalTrainerScheduleDecrypt { get => CryptorEngine.Decrypt(PersonalTrainerSchedule); set => PersonalTrainerSchedule = CryptorEngine.Encrypt(value); }
    public string LastPayment { get; set; } = string.Empty;
    /// <summary>
    /// LastPayment, Annuity and MonthlyPayment are DateTime values in their companions. They are
    /// stored through the same format-then-encrypt path as RegisterDate.
    /// </summary>
    [NotMapped] public DateTime LastPaymentDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(LastPayment)); set => LastPayment = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string Annuity { get; set; } = string.Empty;
    [NotMapped] public DateTime AnnuityDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(Annuity)); set => Annuity = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public string MonthlyPayment { get; set; } = string.Empty;
    [NotMapped] public DateTime MonthlyPaymentDecrypt { get => SharedUtils.GetDateTime(CryptorEngine.Decrypt(MonthlyPayment)); set => MonthlyPayment = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss")); }
    public bool AllowNegativeBalance { get; set; } = false;
    /// <summary>
    /// UpdatedAt and DeletedAt stay null until assigned. CreatedAt takes the local DateTime.Now
    /// when the object is constructed.
    /// </summary>
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public bool AllowMasterAssociation { get; set; } = false;
    public bool GenerateRandomQrcode { get; set; } = false;
    /// <summary>
    /// IsNew lives only in memory, is excluded from mapping and defaults to false.
    /// </summary>
    [NotMapped]
    public bool IsNew { get; set; }
    /// <summary>
    /// OidClientPos, Username and LoginPassword are plain columns with no Decrypt companion.
    /// </summary>
    public Guid OidClientPos { get; set; } = Guid.Empty;
    public string Username { get; set; } = string.Empty;
    public string LoginPassword { get; set; } = string.Empty;
}

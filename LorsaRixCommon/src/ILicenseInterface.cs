namespace LorsaRix.Common
{
    /// <summary>
    /// What the programs ask of a product's licence.
    /// </summary>
    public interface ILicenseInterface
    {
        int TrialDays { get; set; }
        bool LicensedUser { get; }
        string AdditionalInfo { get; }
        bool CheckLicense();
    }
}

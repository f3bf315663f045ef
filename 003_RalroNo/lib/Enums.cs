namespace RalroNo
{
    /// <summary>
    /// How the pictures are taken. PC is the default (0): dcm aligns its captures on the
    /// Frankfurt plane only in that mode.
    /// </summary>
    public enum WorkingModeEnum
    {
        PC,
        Tablet,
        Mobile
    }

    /// <summary>
    /// Account status kept in the account store (AccountData.Status).
    /// </summary>
    public enum StatusEnum
    {
        Unregistered,
        Registered,
        Activated
    }

    /// <summary>
    /// Licence types that keep dcm.exe from starting. Any other Type the licence server gives
    /// is a full licence.
    /// </summary>
    public enum LicenseTypeEnum
    {
        FreeTrial = 1,
        InternetNeeded = 2
    }

    /// <summary>
    /// The program that made a stored measurement (MeasureItem.App). Measurement is 0, so a
    /// record without App opens in dcm.exe.
    /// </summary>
    public enum AppEnum
    {
        Measurement,
        LensCalculator
    }

    /// <summary>
    /// How a measurement was aligned. dcm names the automatic and manual alignments Frankfurt and
    /// DBot; the launcher's grids show the same values as Automatic and Manual.
    /// </summary>
    public enum AlignmentEnum
    {
        Automatic,
        Manual,
        Mobile,
        Frankfurt = Automatic,
        DBot = Manual
    }

    /// <summary>
    /// What a phone picture shows; the number is the "Type" the phone writes in the picture's header.
    /// </summary>
    public enum MeasureTypeEnum
    {
        Eye,
        Panto,
        ZTilt
    }

    /// <summary>
    /// Angle measured on a side or top picture.
    /// </summary>
    public enum AngleTypeEnum
    {
        Panto,
        ZTilt
    }

    /// <summary>
    /// Social network links of the branding data; the numbers are the SocialNetwork IDs in branding.xml.
    /// </summary>
    public enum SocialNetworkEnum
    {
        Web = 1,
        Facebook = 2,
        YouTube = 3,
        Linkedin = 4,
        Twitter = 5,
        Instagram = 6,
        Sophia = 7
    }

    /// <summary>
    /// A customer's gender (Client.GenderID).
    /// </summary>
    public enum GenderEnum
    {
        Male,
        Female
    }
}

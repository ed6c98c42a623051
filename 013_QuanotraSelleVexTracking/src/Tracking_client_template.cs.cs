/*
 * Converts generated tracking-service types into simpler public objects: UnitAttribute copies the
 * unit string and numeric value out of each measurement attribute type, Status parses a status id
 * and keeps its text, and PackageImageId wraps an id string. Each From method returns null when
 * given null, so a missing optional element stays null. ServiceLanguages maps the public language
 * enum onto the service's LanguageType.
 */
namespace Quanotra.SelleVex.Tracking
{
  using Quanotra.SelleVex.Tracking.Tracking;

  public class UnitAttribute
  {
    public string Unit { get; set; }
    public float Value { get; set; }

    public override string ToString()
    {
      // Value comes first, so Value 2.5 with Unit "kg" gives "2.5 kg"; the decimal separator
      // follows the current culture.
      return string.Format("{0} {1}", this.Value, this.Unit);
    }

    internal static UnitAttribute FromHeight(AttributsTypeATT_Height height)
    {
      if (height == null) { return null; }

      return new UnitAttribute { Unit = height.unit, Value = height.Value };
    }
    internal static UnitAttribute FromLength(AttributsTypeATT_Length length)
    {
      if (length == null) { return null; }

      return new UnitAttribute { Unit = length.unit, Value = length.Value };
    }
    internal static UnitAttribute FromLoadMeters(AttributsTypeATT_LoadMeters loadMeters)
    {
      if (loadMeters == null) { return null; }

      return new UnitAttribute { Unit = loadMeters.unit, Value = loadMeters.Value };
    }
    internal static UnitAttribute FromVolume(AttributsTypeATT_Volume volume)
    {
      if (volume == null) { return null; }

      return new UnitAttribute { Unit = volume.unit, Value = volume.Value };
    }
    internal static UnitAttribute FromWeight(AttributsTypeATT_Weight weight)
    {
      if (weight == null) { return null; }

      // Weight is the only attribute whose value needs an explicit cast to float, so any precision
      // beyond float is dropped.
      return new UnitAttribute { Unit = weight.unit, Value = (float)weight.Value };
    }
    internal static UnitAttribute FromWidth(AttributsTypeATT_Width width)
    {
      if (width == null) { return null; }

      return new UnitAttribute { Unit = width.unit, Value = width.Value };
    }
  }

  public class ServiceLanguages
  {
    #region Enums
    public enum Languages
    {
      fr,
      en,
      de,
      it
    }
    #endregion

    #region Services
    /// <summary>
    /// English is the fallback: Languages.en has no case, and neither does any undefined value cast
    /// to Languages, so both return LanguageType.en.
    /// </summary>
    public static LanguageType toLanguage(Languages language)
    {
      switch (language)
      {
        case Languages.de: return LanguageType.de;
        case Languages.fr: return LanguageType.fr;
        case Languages.it: return LanguageType.it;
      }

      return LanguageType.en;
    }
    #endregion
  }

  public class Status
  {
    public int Id { get; set; }
    public string Text { get; set; }

    public override string ToString()
    {
      return string.Format("{0} {1}", this.Id, this.Text);
    }

    internal static Status FromStatus(SendingTypeStatus status)
    {
      if (status == null) { return null; }

      // int.Parse throws on a missing or non-numeric id, so an id of "42" becomes 42 but "4a"
      // fails the whole conversion.
      return new Status
      {
        Id = int.Parse(status.Id),
        Text = status.Value
      };
    }
  }

  public class PackageImageId : DocumentId
  {
    #region Constructors
    /// <summary>
    /// The private constructor leaves FromId as the only way to create an instance.
    /// </summary>
    private PackageImageId()
    {
    }
    #endregion

    #region Services
    internal static PackageImageId FromId(string id)
    {
      if (id == null) { return null; }

      return new PackageImageId { Value = id };
    }
    #endregion
  }
}

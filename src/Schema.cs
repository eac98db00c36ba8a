namespace DataStorage.Schema
{
    /// <summary>
    /// Colorimetrics Settings
    /// </summary>
    public class ColorimetricsSettings
    {
    }

    /// <summary>
    /// Custom Method Settings
    /// </summary>
    public class CustomMethodSettings
    {
    }

    /// <summary>
    /// MicroArray Settings
    /// </summary>
    public class MicroArraySettings
    {
    }

    /// <summary>
    /// Proteins And Labels Settings
    /// </summary>
    public class ProteinsAndLabelsSettings
    {
    }

    /// <summary>
    /// Dye information
    /// </summary>
    public class DyeInfo
    {
    }
}

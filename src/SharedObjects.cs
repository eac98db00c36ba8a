namespace DataStorage.SharedObjects
{
    /// <summary>
    /// Chemometric Method Parameters Info
    /// </summary>
    public class ChemometricMethodParametersInfo
    {
    }

    /// <summary>
    /// Custom Method Parameters Info
    /// </summary>
    public class CustomMethodParametersInfo
    {
    }
}

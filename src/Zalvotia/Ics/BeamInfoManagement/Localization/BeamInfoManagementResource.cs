namespace Zalvotia.Ics.BeamInfoManagement.Localization
{
    /// <summary>
    /// Names the module's texts; BeamInfoManagementResource.resx beside it holds them in English.
    /// </summary>
    public class BeamInfoManagementResource
    {
    }
}

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    /// <summary>
    /// The user that the engine returns from a validated login.
    /// </summary>
    public class ErpUser
    {
    }
}

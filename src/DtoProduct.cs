namespace DRAROTRO.HumanResources.SS2020.Entities
{
    /// <summary>
    /// The business suite product chosen for the session.
    /// </summary>
    public class DtoProduct
    {
    }
}

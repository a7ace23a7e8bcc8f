namespace DRAROTRO.HumanResources.SS2020.Entities
{
    /// <summary>
    /// A client list that the engine reads from the chosen companies.
    /// </summary>
    public class ClientList
    {
    }
}

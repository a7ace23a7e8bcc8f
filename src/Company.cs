namespace DRAROTRO.HumanResources.SS2020.Entities
{
    /// <summary>
    /// A company of the business suite instance, as chosen in Context and listed by the engine.
    /// </summary>
    public class Company
    {
    }
}

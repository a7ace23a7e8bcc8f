namespace DRAROTRO.HumanResources.SS2020.Helpers
{
    /// <summary>
    /// Enumerations shared by the engines and the session context.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// The business suite product line that an engine is initialized for.
        /// </summary>
        public enum LinhaProdutos
        {
        }
    }
}

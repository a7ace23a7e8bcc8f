using System;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    /// <summary>
    /// Rounding used by the processed lines.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Rounds to the given number of decimals, midpoint away from zero.
        /// </summary>
        public static double Arredonda(this double valor, int casasDecimais)
        {
            return Math.Round(valor, casasDecimais, MidpointRounding.AwayFromZero);
        }
    }
}

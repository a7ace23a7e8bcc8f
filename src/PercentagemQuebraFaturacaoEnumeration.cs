/*
 * Lists four threshold bands, 25, 40, 60 and 75 %, each with a Description text for display. Their
 * numeric values run from 0 to 3.
 */
using System.ComponentModel;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
	public enum PercentagemQuebraFaturacaoEnumeration
    {
        [Description("Igual ou Superior a 25 %")]
		IgualOuSuperior25 = 0,

        [Description("Igual ou Superior a 40 %")]
		IgualOuSuperior40 = 1,

        [Description("Igual ou Superior a 60 %")]
		IgualOuSuperior60 = 2,

        [Description("Igual ou Superior a 75 %")]
		IgualOuSuperior75 = 3
	}
}

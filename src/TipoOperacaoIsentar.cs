/*
 * Two choices for an operation: Totalidade (0) or Proporcional (1).
 */
namespace DRAROTRO.HumanResources.SS2020.Entities
{
	public enum TipoOperacaoIsentar
    {
        Totalidade = 0,
        Proporcional = 1
    }
}

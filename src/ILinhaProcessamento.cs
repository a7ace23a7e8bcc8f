/*
 * Common read view of a processing line, implemented by both LinhaProcLayoff and Processamento, so
 * code can handle either kind alike. Only Selected can be written through it.
 */
namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public interface ILinhaProcessamento
    {
        string Empresa { get; }

        string Funcionario { get; }

        string Remuneracao { get; }

        double ValorAtual { get; }

        double NovoValor { get; }

        int NumProc { get; }

        int IdLinha { get; }

        int AnoRef { get; }

        int PeriodoRef { get; }

        double DuracaoSegSocial { get; }

        string Situacao { get; }

        int TipoSituacao { get; }

        bool Selected { get; set; }

        /// <summary>
        /// Both implementations here derive it as NovoValor minus ValorAtual.
        /// </summary>
        double Diferenca { get; }
    }
}

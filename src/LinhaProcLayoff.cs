/*
 * Models one editable line of a layoff processing grid, and its setters raise PropertyChanged so
 * bound views refresh. On a Compensação line, changing Duracao or PercHorario calls SetNovoValor.
 * That method derives normal, partial and minimum pay from the per-day pay, PercLayoff, RMMG and
 * DiasPeriodo, and stores the shortfall as NovoValor. A Vencimento line keeps NovoValor equal to
 * ValorAtual and refuses edits. Diferenca and DuracaoSegSocial are worked out from the other
 * fields on each read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public class LinhaProcLayoff : INotifyPropertyChanged, ISelectable, ILinhaProcessamento
    {
        public LinhaProcLayoff()
        {
            // Assigning through the setter means SetNovoValor also runs once here.
            PercHorario = 1.0;
        }

        [DisplayName("Selecionado")]
        public bool Selected
        {
            get => _selecionado;

            set
            {
                _selecionado = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
            }
        }

        [DisplayName("Empresa")]
        [ReadOnly(true)]
        public string Empresa { get; set; }

        [DisplayName("Código")]
        [ReadOnly(true)]
        public string Funcionario { get; set; }

        [DisplayName("Nome")]
        [ReadOnly(true)]
        public string Nome { get; set; }

        [DisplayName("Ano Ref.")]
        [ReadOnly(true)]
        [Browsable(true)]
        public int AnoRef { get; set; }

        [DisplayName("Per. Ref.")]
        [ReadOnly(true)]
        [Browsable(true)]
        public int PeriodoRef { get; set; }

        [DisplayName("Valor Atual")]
        [ReadOnly(true)]
        public double ValorAtual { get; set; }

        private double _duracao = 0;
        [DisplayName("Duração(Dias)")]
        public double Duracao
        {
            get => _duracao;
            set
            {
                _duracao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Duracao)));

                // On a Compensação line this recomputes NovoValor, which raises its own events,
                // before the limit columns are told to refresh.
                SetNovoValor();

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LimMin)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LimMax)));
            }
        }

        [DisplayName("Lim. Min.")]
        [ReadOnly(true)]
        public double LimMin { get; set; }

        [DisplayName("Lim. Máx.")]
        [ReadOnly(true)]
        public double LimMax { get; set; }

        [DisplayName("%Layoff")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:P}")]
        public double PercLayoff { get; set; }

        [DisplayName("Ret.Normal/Dia")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double RetribNormalPorDia { get; set; }

        [DisplayName("Retrib. Normal")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double RetribNormal { get; set; }

        [DisplayName("Retrib. Parcial")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double RetribParcial { get; set; }

        [DisplayName("Retrib. Mínima")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double RetribMin { get; set; }

        private double _novaCompen = 0;

        [DisplayName("Novo Valor Compensação")]
        public double NovoValor
        {
            get
            {
                // A Vencimento line reports ValorAtual, so its Diferenca comes out 0.
                if (Tipo == eTipoRemuneracao.Compensação)
                {
                    return _novaCompen;
                }
                else
                {
                    return ValorAtual;
                }
            }
            set
            {
                // Throws on Vencimento, so SetNovoValor assigns only inside its Compensação
                // branch.
                if (Tipo == eTipoRemuneracao.Vencimento)
                {
                    throw new InvalidOperationException("Não é permitido editar o valor nesta linha.");
                }

                // The value goes through Arredonda(2) before storing. Diferenca is announced too,
                // because it is computed from NovoValor.
                _novaCompen = value.Arredonda(2);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NovoValor)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Diferenca)));
            }
        }

        [DisplayName("Diferença")]
        [ReadOnly(true)]
        public double Diferenca => NovoValor - ValorAtual;

        [DisplayName("NumProc")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int NumProc { get; set; }

        [DisplayName("IdLinha")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int IdLinha { get; set; }

        [DisplayName("Dias SS")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double DuracaoSegSocial => (Math.Round(Math.Ceiling(Duracao * PercLayoff * 2), MidpointRounding.AwayFromZero)) / 2;

        [DisplayName("% SS Ent.Pat.")]
        [ReadOnly(true)]
        public double TxSS { get; set; }

        [DisplayName("Reg.Parcial")]
        [ReadOnly(true)]
        [Description("Com regime parcial")]
        public bool Parcial { get; set; }

        private double _percHorario = 0;
        [ReadOnly(true)]
        [DisplayName("% Horário")]
        [Browsable(true)]
        [DisplayFormat(DataFormatString = "{0:P}")]
        public double PercHorario
        {
            get => _percHorario;
            set
            {
                _percHorario = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PercHorario)));
                // Recomputes NovoValor in the same way as a change to Duracao.
                SetNovoValor();
            }
        }

        [DisplayName("MOE")]
        [ReadOnly(true)]
        public bool MOE { get; set; }

        [ReadOnly(true)]
        [Browsable(false)]
        [DisplayFormat(DataFormatString = "{0:0.##}")]
        public double RMMG { get; set; }

        [ReadOnly(true)]
        [Browsable(false)]
        public double DiasPeriodo { get; set; }

        [Browsable(false)]
        public string Situacao { get; set; }

        [Browsable(false)]
        public int TipoSituacao { get; set; }

        /// <summary>
        /// Does nothing on Vencimento lines. RetribMin is 2/3 of RetribNormal, capped at three
        /// times RMMG per DiasPeriodo day over Duracao, and raised to at least one RMMG per day
        /// over Duracao. NovoValor is how far RetribParcial falls short of that, never below 0.
        /// Example: 50 per day for 30 days, at PercLayoff 0.5, with RMMG 600 and DiasPeriodo 30.
        /// This gives 1500 normal and 750 partial pay. The minimum is min(1000, 1800) = 1000,
        /// against a floor of 600, so NovoValor is 250.
        /// </summary>
        public void SetNovoValor()
        {
            if (Tipo == eTipoRemuneracao.Compensação)
            {
                // Both totals pass through Arredonda(2). RetribMin stays unrounded until the
                // NovoValor setter handles the result.
                RetribNormal = Extensions.Arredonda(RetribNormalPorDia * Duracao, 2);
                RetribParcial = Extensions.Arredonda(RetribNormalPorDia * Duracao * PercLayoff, 2);

                RetribMin = Math.Max(
                    Math.Min(
                       (2.0 / 3.0) * RetribNormal,
                       (3 * RMMG / DiasPeriodo) * Duracao)
                    , (RMMG / DiasPeriodo) * Duracao);

                NovoValor = Math.Max(0, RetribMin - RetribParcial);
            }
        }

        [ReadOnly(true)]
        public string Notas { get; set; }
        /// <summary>
        /// New lines start selected.
        /// </summary>
        private bool _selecionado = true;

        [ReadOnly(true)]
        [Browsable(false)]
        public string Remuneracao { get; set; }

        [ReadOnly(true)]
        [Browsable(true)]
        public eTipoRemuneracao Tipo { get; set; }

        /// <summary>
        /// Compensação is 0, so a new line counts as a Compensação line until Tipo is set.
        /// </summary>
        public enum eTipoRemuneracao
        {
            Compensação = 0,
            Vencimento = 1
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }

}

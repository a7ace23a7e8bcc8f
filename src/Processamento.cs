/*
 * Models one editable line of a processing grid where the user types NovoValor directly; its
 * setters raise PropertyChanged so bound views refresh. Unlike LinhaProcLayoff, nothing here
 * derives NovoValor. Changing Duracao only announces Duracao, LimMin and LimMax. The RMMG,
 * RMMGDia, DiasProc30 and ValorParcial30 values are stored but never read within this class.
 * Diferenca and DuracaoSegSocial are computed on each read.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public class Processamento : INotifyPropertyChanged, ISelectable, ILinhaProcessamento
    {
        public Processamento()
        {
            // Sets the default of 1.0 through the setter, which here only raises PropertyChanged.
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

        [DisplayName("Valor Atual")]
        [ReadOnly(true)]
        public double ValorAtual { get; set; }

        [DisplayName("Valor Parcial 30")]
        [ReadOnly(true)]
        public double? ValorParcial30 { get; set; }

        private double _duracao = 0;
        [DisplayName("Duração(Dias)")]
        [ReadOnly(true)]
        public double Duracao
        {
            get => _duracao;
            set
            {
                _duracao = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Duracao)));
                // LimMin and LimMax are plain stored values. They are announced here so views
                // reread them alongside Duracao.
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

        private double _novoValor = 0;
        [DisplayName("Novo Valor")]
        public double NovoValor
        {
            get => _novoValor;
            set
            {
                // Stored through Arredonda(2), with no check against Tipo or the limits. Diferenca
                // is announced too, because it is derived from NovoValor.
                _novoValor = value.Arredonda(2);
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

        [DisplayName("Ano Ref.")]
        [ReadOnly(true)]
        public int AnoRef { get; set; }

        [DisplayName("Per. Ref.")]
        [ReadOnly(true)]
        public int PeriodoRef { get; set; }

        [DisplayName("% SS Ent.Pat.")]
        [ReadOnly(true)]
        public double TxSS { get; set; }

        [DisplayName("Reg.Parcial")]
        [ReadOnly(true)]
        [Description("Com regime parcial")]
        public bool Parcial { get; set; }

        [DisplayName("MOE")]
        [ReadOnly(true)]
        public bool MOE { get; set; }

        [ReadOnly(true)]
        [Browsable(false)]
        public double RMMGDia { get; set; }

        private double _percHorario = 0;
        /// <summary>
        /// Hidden from the grid, and not read by anything in this class.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public double PercHorario
        {
            get => _percHorario;
            set
            {
                _percHorario = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PercHorario)));
            }
        }

        [Browsable(false)]
        public string Situacao { get; set; }

        [Browsable(false)]
        public int TipoSituacao { get; set; }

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
        [Browsable(false)]
        public double DuracaoSegSocial
        {
            // Returns Duracao as it is, without the half-day rounding or PercLayoff weighting that
            // LinhaProcLayoff applies.
            get => Duracao;
        }
        [ReadOnly(true)]
        [Browsable(false)]
        public int DiasProc30 { get; set; }

        [ReadOnly(true)]
        [Browsable(false)]
        public double RMMG { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

}

/*
 * Describes one employee row for a selectable list or grid. DisplayName supplies the column
 * titles, and ReadOnly leaves Selected as the only editable column.
 */
using System.ComponentModel;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public class Employee : INotifyPropertyChanged, ISelectable
    {
        [DisplayName("Selecionado")]
        public bool Selected
        {
            get => _selecionado;

            set
            {
                // The event fires on every assignment, even when the value is unchanged, so bound
                // checkboxes stay in step.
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

        [DisplayName("Estabelecimento")]
        [ReadOnly(true)]
        public string Estabelecimento { get; set; }

        [DisplayName("Departamento")]
        [ReadOnly(true)]
        public string Departamento { get; set; }

        [DisplayName("Tipo de Pessoal")]
        [ReadOnly(true)]
        public string TipoPessoal { get; set; }

        [DisplayName("Categoria")]
        [ReadOnly(true)]
        public string Categoria { get; set; }

        [DisplayName("MOE")]
        [ReadOnly(true)]
        public bool MOE { get; set; }

        [DisplayName("Ausência no Período")]
        [ReadOnly(true)]
        public string AusenciaPeriodo { get; set; }

        /// <summary>
        /// Employees start selected, so a freshly filled list has every row ticked.
        /// </summary>
        private bool _selecionado = true;
        public event PropertyChangedEventHandler PropertyChanged;

    }

}

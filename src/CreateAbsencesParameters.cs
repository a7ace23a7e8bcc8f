/*
 * Carries the inputs for creating one absence: the employee, absence type, date range, state and
 * layoff options. The constructor sets PercentagemLayOff to 1 and turns both proportional layoff
 * options off. Every other field keeps its type default until a caller sets it.
 */
using System;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public class CreateAbsencesParameters
    {
        public CreateAbsencesParameters()
        {
            PercentagemLayOff = 1;
            LayoffTurnoProporcional = false;
            LayoffAlimentacaoProporcional = false;
        }

        public Employee Employee { get; set; }
        public string TipoAusencia { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Estado { get; set; }
        public DateTime DataEstado { get; set; }
        public bool PermiteCriarComProcessamentosPeriodo { get; set; }
        public bool Layoff { get; set; }
        public decimal PercentagemLayOff { get; set; }
        public bool LayoffTurnoProporcional { get; set; }
        public bool LayoffAlimentacaoProporcional { get; set; }
    }
}

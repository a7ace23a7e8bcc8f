/*
 * Tests pin down how the payroll lines from the Entities namespace behave and what they expose to
 * a grid. Layoff compensation lines are built by the shared helper and checked with worked
 * figures, using an RMMG of 635. Salary lines and standard lines are checked for the values they
 * keep and for the change notifications they raise. The tests read grid column metadata through
 * TypeDescriptor, so the headers, hidden columns and editable columns come from the attributes on
 * the types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DRAROTRO.HumanResources.SS2020.Entities;
using Xunit;

namespace DRAROTRO.HumanResources.SS2020.Tests
{
    /// <summary>
    /// What the processed lines and the grid rows do, and the rules they rest on.
    /// </summary>
    public class LinhasTests
    {
        private static LinhaProcLayoff Compensacao(double diasPeriodo, double retribNormalPorDia,
            double percLayoff, double duracao)
        {
            var linha = new LinhaProcLayoff
            {
                RMMG = 635,
                DiasPeriodo = diasPeriodo,
                RetribNormalPorDia = retribNormalPorDia,
                PercLayoff = percLayoff
            };
            // Duracao is set after the pay inputs, as a grid edit would be, so the compensation is
            // worked out from values already in place.
            linha.Duracao = duracao;
            return linha;
        }

        [Fact]
        public void CompensationLineTopsPartialPayUpToTheMinimumAndNoticesNovoValorFirst()
        {
            var linha = new LinhaProcLayoff
            {
                RMMG = 635,
                DiasPeriodo = 30,
                RetribNormalPorDia = 30,
                PercLayoff = 0.5,
                ValorAtual = 100
            };
            var avisos = new List<string>();
            linha.PropertyChanged += (s, e) => avisos.Add(e.PropertyName);

            // 30 days at 30 per day gives 900 normal pay and 450 at half pay. Two thirds of 900 is
            // 600, which is raised to the 635 minimum, so NovoValor is 635 - 450 = 185 and
            // Diferenca is 185 - 100 = 85.
            linha.Duracao = 30;

            Assert.Equal(900, linha.RetribNormal);
            Assert.Equal(450, linha.RetribParcial);
            Assert.Equal(635, linha.RetribMin);
            Assert.Equal(185, linha.NovoValor);
            Assert.Equal(85, linha.Diferenca);
            // The order matters: NovoValor is announced before Diferenca, and both come right
            // after Duracao.
            Assert.Equal(new[] { "Duracao", "NovoValor", "Diferenca", "LimMin", "LimMax" }, avisos);
        }

        /// <summary>
        /// In the first case two thirds of 3000 is 2000, capped at 3 × 635 = 1905, less 1500 gives
        /// 405. In the last case 635 × 10 / 31 ≈ 204.84, less 50 partial pay gives 154.84.
        /// </summary>
        [Theory]
        [InlineData(30, 100, 0.5, 30, 1905, 405)] // capped at 3 RMMG
        [InlineData(30, 40, 0.5, 30, 800, 200)] // two thirds of normal pay
        [InlineData(30, 30, 1.0, 30, 635, 0)] // partial pay above the minimum: never below 0
        [InlineData(31, 10, 0.5, 10, 204.83870967741936, 154.84)] // 1 RMMG prorated by DiasPeriodo, kept in cents
        public void LayoffMinimumIsTwoThirdsOfNormalPayBetweenOneAndThreeRmmg(double diasPeriodo,
            double retribNormalPorDia, double percLayoff, double duracao, double retribMin, double novoValor)
        {
            var linha = Compensacao(diasPeriodo, retribNormalPorDia, percLayoff, duracao);

            Assert.Equal(retribMin, linha.RetribMin, 9);
            Assert.Equal(novoValor, linha.NovoValor);
        }

        [Fact]
        public void SalaryLineKeepsItsCurrentValueAndRefusesAnEdit()
        {
            var linha = new LinhaProcLayoff { Tipo = LinhaProcLayoff.eTipoRemuneracao.Vencimento, ValorAtual = 820 };
            linha.Duracao = 30;

            Assert.Equal(820, linha.NovoValor);
            Assert.Equal(0, linha.Diferenca);
            // The refused edit throws and leaves the stored value untouched.
            Assert.Throws<InvalidOperationException>(() => linha.NovoValor = 900);
            Assert.Equal(820, linha.NovoValor);
        }

        /// <summary>
        /// New values are kept to two decimals, with rounding away from zero, and Diferenca is
        /// computed from the rounded value.
        /// </summary>
        [Theory]
        [InlineData(10.456, 10.46)]
        [InlineData(0.125, 0.13)] // midpoint away from zero
        public void StandardLineStoresNewValueInCents(double novoValor, double guardado)
        {
            var linha = new Processamento { ValorAtual = 10 };
            var avisos = new List<string>();
            linha.PropertyChanged += (s, e) => avisos.Add(e.PropertyName);

            linha.NovoValor = novoValor;
            // A standard line reports Duracao unchanged as Seg. Social days.
            linha.Duracao = 12.5;

            Assert.Equal(guardado, linha.NovoValor);
            Assert.Equal(guardado - 10, linha.Diferenca);
            Assert.Equal(12.5, linha.DuracaoSegSocial);
            Assert.Equal(new[] { "NovoValor", "Diferenca", "Duracao", "LimMin", "LimMax" }, avisos);
        }

        [Fact]
        public void BothLineKindsAreSummedAlikeAndLayoffDaysRoundUpToHalfDays()
        {
            var linhas = new List<ILinhaProcessamento>
            {
                Compensacao(30, 30, 0.5, 30),
                new LinhaProcLayoff { Tipo = LinhaProcLayoff.eTipoRemuneracao.Vencimento, PercLayoff = 0.35, Duracao = 5 },
                new Processamento { ValorAtual = 100, NovoValor = 120, Duracao = 5 }
            };

            // 185 from the compensation line, plus 0 from the salary line, plus 20 from the
            // standard line.
            Assert.Equal(205, linhas.Sum(l => l.Diferenca));
            // 30 days at 0.5 gives 15, and 5 days at 0.35 gives 1.75, rounded up to 2. The
            // standard line keeps its 5 days.
            Assert.Equal(new[] { 15, 2.0, 5 }, linhas.Select(l => l.DuracaoSegSocial));
        }

        [Fact]
        public void GridRowsStartSelectedAndNoticeASelectionChange()
        {
            // All three row types start selected and raise exactly one Selected notice when it is
            // cleared.
            var linhas = new ISelectable[] { new Employee(), new Processamento(), new LinhaProcLayoff() };

            foreach (var linha in linhas)
            {
                Assert.True(linha.Selected);
                var avisos = new List<string>();
                ((INotifyPropertyChanged)linha).PropertyChanged += (s, e) => avisos.Add(e.PropertyName);
                linha.Selected = false;
                Assert.False(linha.Selected);
                Assert.Equal(new[] { "Selected" }, avisos);
            }
        }

        [Fact]
        public void GridColumnsTakeTheirHeadersAndOnlyEditableColumnsFromAttributes()
        {
            var colunas = TypeDescriptor.GetProperties(typeof(Employee)).Cast<PropertyDescriptor>().ToList();
            var layoff = TypeDescriptor.GetProperties(typeof(LinhaProcLayoff));

            // On Employee, Selected is the only column the grid can edit.
            Assert.Equal(new[] { "Selected" }, colunas.Where(c => !c.IsReadOnly).Select(c => c.Name));
            Assert.Equal("Código", colunas.Single(c => c.Name == "Funcionario").DisplayName);
            Assert.False(layoff["NumProc"].IsBrowsable);
            Assert.False(layoff["Duracao"].IsReadOnly);
            Assert.False(layoff["NovoValor"].IsReadOnly);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using DRAROTRO.HumanResources.SS2020.Entities;

/// <summary>
/// One period's lines, reviewed as the program's grid does: layoff compensation worked out from the
/// duration, a salary line that keeps its value, and a standard line with a new value.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        var linhas = new List<ILinhaProcessamento>();
        foreach (var (funcionario, porDia, percLayoff) in new[] { ("001", 30.0, 0.5), ("002", 40.0, 0.35) })
        {
            var compensacao = new LinhaProcLayoff
            {
                Funcionario = funcionario, RMMG = 635, DiasPeriodo = 30, RetribNormalPorDia = porDia, PercLayoff = percLayoff
            };
            compensacao.Duracao = 30; // set last, as a grid edit would
            linhas.Add(compensacao);
        }
        var vencimento = new LinhaProcLayoff
        {
            Funcionario = "003", Tipo = LinhaProcLayoff.eTipoRemuneracao.Vencimento, ValorAtual = 820, PercLayoff = 0.35, Duracao = 5
        };
        linhas.Add(vencimento);
        linhas.Add(new Processamento { Funcionario = "004", ValorAtual = 100, NovoValor = 120.456, Duracao = 30 });

        Console.WriteLine("Funcionário  Valor atual  Novo valor  Diferença  Dias SS");
        foreach (var linha in linhas)
        {
            Console.WriteLine($"{linha.Funcionario,-11}  {linha.ValorAtual,11:0.00}  {linha.NovoValor,10:0.00}  {linha.Diferenca,9:0.00}  {linha.DuracaoSegSocial,7:0.#}");
        }

        try
        {
            vencimento.NovoValor = 900;
        }
        catch (InvalidOperationException e)
        {
            Console.WriteLine($"Edição recusada ({vencimento.Funcionario}): {e.Message}");
        }

        Console.WriteLine($"Total das diferenças: {linhas.Sum(l => l.Diferenca):0.00}");
    }
}

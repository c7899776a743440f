using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.DataTemplates;

/// <summary>Shows an alarm's priority (true = high) with the template whose key is "True" or "False".</summary>
public class PrioridadeTemplateSelector : IDataTemplate
{
    [Content]
    public Dictionary<string, IDataTemplate> AvailableTemplates { get; } = new();

    public bool Match(object? data) => data is bool;

    public Control? Build(object? param)
        => AvailableTemplates.TryGetValue(param?.ToString() ?? "", out var template) ? template.Build(param) : null;
}

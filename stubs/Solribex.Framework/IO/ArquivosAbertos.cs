// Stand-in for Solribex.IO's file opening: OpenAsync on the injected OpenFileDialog lets the user pick files
// (through the window's storage provider) and hands back each one's name and content; CopyToMemoryStream copies
// a content into a new MemoryStream.
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using Solribex.Presentation.View;

namespace Solribex.IO;

public static class ArquivosAbertos
{
    /// <summary>Asks the user for a file (or several) of the given extensions ("dbf", "shp"; "*" for any).
    /// Gives file name → content; empty if the user cancels or there is no window to ask in.</summary>
    public static async Task<IReadOnlyDictionary<string, Stream>> OpenAsync(this OpenFileDialog dialogo, bool allowMultiple, List<string> filters)
    {
        var arquivos = new Dictionary<string, Stream>();
        var armazenamento = JanelaAtual.Obter()?.StorageProvider;
        if (armazenamento is not { CanOpen: true })
            return arquivos;
        var escolhidos = await armazenamento.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = dialogo.Title,
            AllowMultiple = allowMultiple,
            FileTypeFilter = filters.Select(f => new FilePickerFileType(f) { Patterns = [f == "*" ? "*" : $"*.{f}"] }).ToList(),
        });
        foreach (var arquivo in escolhidos)
        {
            await using var origem = await arquivo.OpenReadAsync();
            var conteudo = new MemoryStream();
            await origem.CopyToAsync(conteudo);
            conteudo.Position = 0;
            arquivos[arquivo.Name] = conteudo;
        }
        return arquivos;
    }

    /// <summary>A new MemoryStream holding the whole content of the stream, positioned at its start.</summary>
    public static Stream CopyToMemoryStream(this Stream origem)
    {
        var copia = new MemoryStream();
        if (origem.CanSeek)
            origem.Position = 0;
        origem.CopyTo(copia);
        copia.Position = 0;
        return copia;
    }
}

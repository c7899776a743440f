using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Resources;
using Xunit;

namespace Fertil.Tests;

public class RecursosTests
{
    [Fact]
    public void TextosEImagensSaoLidosDosRecursosEmbutidos()
    {
        Assert.Equal("Abastecer", LanguageResourcesFertil.Abastecer);
        Assert.Equal("Capacidade do Tanque (Kg)", LanguageResourcesFertil.CapacidadeTanqueKg);
        Assert.StartsWith("\x89PNG", System.Text.Encoding.Latin1.GetString(FertilRecurso.imgVoltar, 0, 4));
        // The placeholder art can be seen: grey, with no alpha channel to make it transparent (PNG colour type 0).
        Assert.Equal(0, FertilRecurso.imgVoltar[25]);
    }
}

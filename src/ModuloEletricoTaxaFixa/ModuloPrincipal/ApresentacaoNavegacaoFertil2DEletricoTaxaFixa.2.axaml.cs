using Avalonia.Media;
using System;
using System.ComponentModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Controladores.Mensagens.Comando;
using Solribex.Maquina.Controladores.Mensagens.Interface;
using Solribex.Textos;
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal
{
    public partial class ApresentacaoNavegacaoFertil2DEletricoTaxaFixa : UserControl<ModeloApresentacaoNavegacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
    {
        private const string DadosIconeCultura = "M8.75 7.5C21.2188 7.5 31.5 17.7812 31.5 30.25V47.75C31.5 48.7344 30.625 49.5 29.75 49.5C28.7656 49.5 28 48.7344 28 47.75V32H22.75C10.1719 32 0 21.8281 0 9.25C0 8.375 0.765625 7.5 1.75 7.5H8.75ZM22.75 28.5H27.8906C27.0156 18.7656 18.7031 11 8.75 11H3.5C4.375 20.8438 12.6875 28.5 22.75 28.5ZM54.25 0.5C55.125 0.5 56 1.375 56 2.25C56 14.0625 46.8125 24.0156 35.1094 25C35 25 35 25 34.8906 25C34.0156 25 33.25 24.3438 33.25 23.3594C33.1406 22.375 33.7969 21.6094 34.7812 21.5C44.0781 20.7344 51.5156 13.1875 52.3906 4H47.25C41.0156 4 35.2188 7.0625 31.6094 12.0938C30.9531 12.8594 29.8594 13.0781 29.0938 12.4219C28.3281 11.875 28.1094 10.7812 28.7656 10.0156C33.0312 4.10938 39.9219 0.5 47.25 0.5H54.25Z";

        private const string DadosIconeGrafico = "M0.5 7.5C0.5 3.67188 3.5625 0.5 7.5 0.5H42.5C46.3281 0.5 49.5 3.5625 49.5 7.5V42.5C49.5 46.3281 46.3281 49.5 42.5 49.5H7.5C3.5625 49.5 0.5 46.3281 0.5 42.5V7.5ZM42.5 4H7.5C5.53125 4 4 5.64062 4 7.5V42.5C4 44.4688 5.53125 46 7.5 46H42.5C44.3594 46 46 44.4688 46 42.5V7.5C46 5.64062 44.3594 4 42.5 4ZM16.25 37.25C16.25 38.2344 15.375 39 14.5 39C13.5156 39 12.75 38.2344 12.75 37.25V23.25C12.75 22.375 13.5156 21.5 14.5 21.5C15.375 21.5 16.25 22.375 16.25 23.25V37.25ZM23.25 12.75C23.25 11.875 24.0156 11 25 11C25.875 11 26.75 11.875 26.75 12.75V37.25C26.75 38.2344 25.875 39 25 39C24.0156 39 23.25 38.2344 23.25 37.25V12.75ZM33.75 30.25C33.75 29.375 34.5156 28.5 35.5 28.5C36.375 28.5 37.25 29.375 37.25 30.25V37.25C37.25 38.2344 36.375 39 35.5 39C34.5156 39 33.75 38.2344 33.75 37.25V30.25Z";

        public ApresentacaoNavegacaoFertil2DEletricoTaxaFixa()
        {
            Resources["IconeCultura"] = StreamGeometry.Parse(DadosIconeCultura);
            Resources["IconeGrafico"] = StreamGeometry.Parse(DadosIconeGrafico);
            InitializeComponent();
        }
    }
}

/*
 * Lets the operator set the theoretical dose of the electric fertilizer module, either as three
 * fixed rates or as a variable-rate map read from a shapefile pair. When attached to the visual
 * tree, the control copies the stored doses into its three bindable text properties and picks the
 * mode from the current command. The save handler then either parses those texts back into the
 * editable parameters and runs the model's parameter and command actions, or hands saving to the
 * presentation model's shape map. The file handler asks for a .dbf and then a .shp, keeps both in
 * memory streams and parses them into that shape map.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using System;
using System.Collections.Generic;
using System.Text.Json;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using System.Globalization;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.TipoOperacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Presentation.View;
using System.IO;
using System.Text.Json.Serialization;
using System.ComponentModel;
using Solribex.IO;
using System.Runtime.InteropServices;
using Solribex.Framework.Infraestrutura;
using Solribex.Mathematics.Infraestrutura.Shapefile;
using Solribex.Mathematics.Model.GeoMapping;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose
{
    public partial class ApresentacaoDoseTeoricaEletrico : UserControl<ModeloApresentacaoConfiguracaoDoseTeoricaEletrico, Void, Void>
      , INotifyPropertyChanged

    {
        /// <summary>
        /// Set only by the two-argument constructor; under the parameterless one they stay null, so
        /// the file and save handlers need an instance built with them.
        /// </summary>
        private readonly OpenFileDialog openFileDialog;
        private readonly MessageDialog messageDialog;

        /// <summary>For the XAML compiler, which asks every screen for a constructor without arguments.</summary>
        public ApresentacaoDoseTeoricaEletrico() => InitializeComponent();

        public ApresentacaoDoseTeoricaEletrico(OpenFileDialog openFileDialog, MessageDialog messageDialog)
        {
            InitializeComponent();
            // Starts with the fixed-rate option checked, matching the default of taxaFixa;
            // OnAttachedToVisualTree may later switch the mode.
            Fixa.IsChecked = true;
            this.openFileDialog = openFileDialog;
            this.messageDialog = messageDialog;
        }


        public event PropertyChangedEventHandler? PropertyChanged;


        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
        private string shpString= string.Empty;
        private string dbfString= string.Empty;
        /// <summary>
        /// Dose texts are kept as strings so the bound inputs can hold partial or invalid text;
        /// they are parsed only on save.
        /// </summary>
        private string dose1Valor = string.Empty;


        public string Dose1Valor
        {
            get => dose1Valor;
            set
            {
                dose1Valor = value;
                OnPropertyChanged(nameof(Dose1Valor));
            }
        }

        private string dose2Valor= string.Empty;

        public string Dose2Valor
        {
            get => dose2Valor;
            set
            {
                dose2Valor = value;
                OnPropertyChanged(nameof(Dose2Valor));
            }
        }

        private string dose3Valor= string.Empty;

        public string Dose3Valor
        {
            get => dose3Valor;
            set
            {
                dose3Valor = value;
                OnPropertyChanged(nameof(Dose3Valor));
            }
        }

        /// <summary>
        /// True makes the save handler store the three fixed doses; false sends it down the shape
        /// map path.
        /// </summary>
        private bool taxaFixa = true;

        public bool TaxaFixa
        {
            get => taxaFixa;
            set
            {
                taxaFixa = value;
                OnPropertyChanged(nameof(TaxaFixa));
            }
        }

        public string ShpString
        {
            get => shpString;
            set
            {
                // Unlike the dose setters, the file name setters raise PropertyChanged only when
                // the value differs.
                if (shpString == value)
                {
                    return;
                }
                shpString = value;
                OnPropertyChanged(nameof(ShpString));
            }
        }

        public string DbfString
        {
            get => dbfString;
            set
            {
                if (dbfString == value)
                {
                    return;
                }
                dbfString = value;
                OnPropertyChanged(nameof(DbfString));
            }
        }



        protected  void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override async void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            // Without parameters nothing is loaded and the dose texts keep their current values,
            // empty at first; an empty text fails parsing, so a fixed-rate save then does nothing.
            if (ModeloApresentacao
                .ModeloAplicacaoControladorFertilMotorEletrico.Parametros is null)
                return;

            // Formatted with the invariant culture so the text matches the invariant parse on
            // save: a dose of 2.5 becomes "2.5" even where the device uses a comma, and a missing
            // dose shows "0".
            Dose1Valor=ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose1 is not null?
                ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose1!.Value.ToString(CultureInfo.InvariantCulture)
                :"0";
            Dose2Valor = ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose2 is not null?
                ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose2!.Value.ToString(CultureInfo.InvariantCulture)
                :"0";
            Dose3Valor = ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose3 is not null?
                ModeloApresentacao. ModeloAplicacaoControladorFertilMotorEletrico.
                Parametros.Dose3!.Value.ToString(CultureInfo.InvariantCulture)
                :"0";

            // Saved planning and the mode are loaded only when a current command exists; otherwise
            // TaxaFixa keeps its value.
            if (ModeloApresentacao
                .ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual is null)
                return;
            
            await ModeloApresentacao. LoadSavedPlanningInfo();
            // The mode is the inverse of the command's variable-rate flag and is set after the
            // saved planning has been loaded.
            TaxaFixa=!ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.TaxaVariada;
            
        }

        /// <summary>
        /// Saves according to the mode: fixed rates go through the parameter and command actions, a
        /// loaded shape map goes through SavingShape, and when neither applies both actions run and
        /// the operator is asked to load a shapefile.
        /// </summary>
        private async void SalvarComandosEParametros_Tapped(object sender, TappedEventArgs e)
        {
            if (TaxaFixa)
            {
                // All three texts must parse or nothing is saved, and no message is shown;
                // thousands separators are accepted, so "1,500.5" yields 1500.5.
                if (!float.TryParse(Dose1Valor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var dose1)
                    || !float.TryParse(Dose2Valor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var dose2)
                    || !float.TryParse(Dose3Valor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var dose3))
                    return;

                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ParametrosEditavel.
                    Dose1 = dose1;

                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ParametrosEditavel.
                    Dose2 = dose2;
                
                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ParametrosEditavel.
                    Dose3 = dose3;

                // Parameters are committed before the current command is touched; the command then
                // copies Dose1 from the editable parameters and is itself committed.
                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ComandoAlteraParametroFertil.
                    Execute(null);
                
                // Only the first dose is carried into the command; Dose1 is non-null here because
                // it was just assigned above.
                if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual is not null)
                    ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.DoseProduto1 =
                        ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.
                            ParametrosEditavel.
                            Dose1!.Value;

                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ComandoAlterarComando.
                    Execute(null);
            }
            else if(ModeloApresentacao.ShapeMap != null)
            {
                await ModeloApresentacao.SavingShape();
            }
            else
            {
                // The streams are null until the file handler has run once; after that they are
                // non-null even if no file was picked.
                if(shp is null || dbf is null)
                    return;

                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ComandoAlterarComando.
                    Execute(null);

                ModeloApresentacao.
                    ModeloAplicacaoControladorFertilMotorEletrico.
                    ComandoAlteraParametroFertil.
                    Execute(null);
                
                await messageDialog.ShowAsync("Carregar Arquivo Shape Para Salvar");
            }
        }
        /// <summary>
        /// Hold the last picked files in memory; the file handler replaces them with fresh empty
        /// streams each time it runs.
        /// </summary>
        MemoryStream shp = default!;
        MemoryStream dbf = default!;

        /// <summary>
        /// Picks the .dbf first and the .shp second, one dialog each, and builds the shape map only
        /// when both streams have content.
        /// </summary>
        private async void VTextButtonWithLeftIcon_Tapped_1(object sender, TappedEventArgs e)
        {
            var filter = "dbf";
            // On Android the extension filter is widened to every file, so the type of the picked
            // file is not checked there.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Create("Android")))
            {
                filter = "*";
            }
            var file= await openFileDialog.OpenAsync(allowMultiple:false,filters:new List<string> {filter});
            dbf= new MemoryStream();
            shp=new MemoryStream();
            // Only the first entry of the result is used, since the loop breaks after it; an empty
            // result keeps the empty stream created above, and a null copy leaves the field null
            // with the name unchanged.
            foreach (var fileDictionary in file)
            {
                dbf = (MemoryStream)fileDictionary.Value.CopyToMemoryStream();
                if (dbf is null)
                    break;
                DbfString = fileDictionary.Key;
                break;
            }
            
            filter = "shp";
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Create("Android")))
            {
                filter = "*";
            }
            file= await openFileDialog.OpenAsync(allowMultiple:false,filters:new List<string> {filter});
            foreach (var fileDictionary in file)
            {
                shp = (MemoryStream)fileDictionary.Value.CopyToMemoryStream()!;
                if (shp is null)
                    break;
                ShpString = fileDictionary.Key;
                break;
            }
            
            // Parsing needs both files; a cancelled dialog leaves an empty stream, so parsing is
            // skipped.
            if(shp!=null && dbf!= null&&shp.Length > 0 && dbf.Length >0)
            {
                ShapeMap shapeMap = ShapefileParser.ReadShapeFile(shp, dbf);
                // A null parse result keeps any shape map loaded earlier.
                if (shapeMap is not null)
                {
                    ModeloApresentacao.ShapeMap = shapeMap;
                }
            }   
        }

    }
}

/*
 * Creates a horizontally centered UniformGrid and binds its Rows property through a compiled
 * three-step property path. The binding's converter is fetched from the static resource
 * "RowSplitConverter" and given a fixed parameter. The context keeps a parent stack, so each
 * PushParent needs its PopParent. BeginInit and EndInit wrap the whole setup.
 */
#pragma warning disable CS1591

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico
{
    public partial class ApresentacaoNavegacaoFertil2DPosicional
    {
        private partial class XamlClosure_2
        {
            public static object Build_21(global::System.IServiceProvider _)
            {
                var contexto = CreateContext(_);
                var grade = new global::Avalonia.Controls.Primitives.UniformGrid();
                // The grid is made the intermediate root before any lookups run, so resource
                // resolution can start from it.
                contexto.IntermediateRoot = grade;
                grade.BeginInit();
                contexto.PushParent(grade);
                grade.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;

                // Each of the three path steps reads its property through an
                // INotifyPropertyChanged accessor, so a change at any step updates Rows.
                var vinculo = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(
                    new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder(1)
                        .Property(CompiledAvaloniaXaml.XamlIlHelpers.pd(), global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(CompiledAvaloniaXaml.XamlIlHelpers.vh(), global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(CompiledAvaloniaXaml.XamlIlHelpers.vj(), global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());
                contexto.PushParent(vinculo);
                var conversor = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("RowSplitConverter");
                // The target property is set only around ProvideValue and then cleared, so it does
                // not leak into later calls.
                contexto.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.ug();
                var valorConversor = conversor.ProvideValue(contexto);
                contexto.ProvideTargetProperty = null;
                // The cast throws if the resource is not an IValueConverter.
                vinculo.Converter = (global::Avalonia.Data.Converters.IValueConverter)valorConversor;
                // The parameter is passed as the string "7", not a number.
                vinculo.ConverterParameter = "7";
                contexto.PopParent();

                contexto.ProvideTargetProperty = global::Avalonia.Controls.Primitives.UniformGrid.RowsProperty;
                var vinculoLinhas = vinculo.ProvideValue(contexto);
                contexto.ProvideTargetProperty = null;
                // With a null anchor, the grid's own context is used.
                global::Avalonia.AvaloniaObjectExtensions.Bind(grade, global::Avalonia.Controls.Primitives.UniformGrid.RowsProperty, vinculoLinhas, null);
                contexto.PopParent();
                grade.EndInit();
                return grade;
            }
        }
    }
}

/*
 * Holds the data for one menu button so a view can bind to it: a name, a title, icon bytes, a
 * visibility flag and a command built from the supplied action. Only Icone and IsVisible raise
 * PropertyChanged, and only when the new value differs, so bound views refresh just on real
 * changes. NomeBotao, TituloBotao and Command never notify when they change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Utils;

public class EstruturaMenus : INotifyPropertyChanged
{
    private bool isVisible;
    private IEnumerable<byte> icone;

    public event PropertyChangedEventHandler PropertyChanged;

    public EstruturaMenus(string nomeBotao, string tituloBotao, IEnumerable<byte> icone, Action commandoBotao, bool isVisible = true)
    {
        NomeBotao = nomeBotao;
        TituloBotao = tituloBotao;
        Icone = icone;
        // No handler can be attached yet, so setting IsVisible here raises no event.
        IsVisible = isVisible;
        Command = new SynchronizedCommand(commandoBotao, SynchronizationBehavior.Ignore, true);
    }
    public string NomeBotao { get; set; }
    public string TituloBotao { get; set; }
    public IEnumerable<byte> Icone
    {
        get => icone;
        set
        {
            // This compares references, so a new sequence holding the same bytes still counts as a
            // change and raises the event.
            if (icone != value)
            {
                icone = value;
                OnPropertyChanged(nameof(Icone));
            }
        }
    }
    public bool IsVisible
    {
        get => isVisible;
        set
        {
            if (isVisible != value)
            {
                isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }
    }
    public ICommand Command { get; set; }
    // The menus' templates bind these names.
    public ICommand Comando => Command;
    public string Texto => TituloBotao;
    public IEnumerable<byte> Imagem => Icone;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

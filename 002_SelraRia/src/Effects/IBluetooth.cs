using System.Collections.Generic;

namespace SelraRia.Effects
{
    /// <summary>
    /// Printing service that the platform registers with DependencyService: the phone's Bluetooth
    /// printer and the POS terminal's own printer.
    /// </summary>
    public interface IBluetooth
    {
        void Imprimir(string text);

        void PrintÕnPOS(List<string> lines);
    }
}

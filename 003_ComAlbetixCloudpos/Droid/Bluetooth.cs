using System.Collections.Generic;
using SelraRia.Effects;

namespace SelraRia.Droid
{
    public class Bluetooth : IBluetooth
    {
        public void Imprimir(string text)
        {
        }

        public void PrintÕnPOS(List<string> lines)
        {
        }
    }
}

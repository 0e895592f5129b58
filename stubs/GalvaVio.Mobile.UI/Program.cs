// Stand-in for the main app GalvaVio.Mobile.UI.exe, which is not part of this project:
// the updater starts it after an update. It only says that it started, and where.
using System;

namespace GalvaVio.Mobile.UI
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("GalvaVio.Mobile.UI started in " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}

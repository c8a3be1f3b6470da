// Stand-in for Xamarin.Essentials' Launcher: no phone browser exists here, so the address the
// browser would open is printed instead.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("Browser opens: " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }
}

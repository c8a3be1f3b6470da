using System;
using System.IO;
using FormsPlatform;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LorveVo.Tests
{
    /// <summary>
    /// The app as the head starts it, on a storage file of its own.
    /// </summary>
    static class Phone
    {
        public static Screen Start(bool freshStorage = true)
        {
            if (freshStorage)
                Environment.SetEnvironmentVariable("LORVEVO_STORAGE", Path.Combine(Path.GetTempPath(), "lorvevo-" + Guid.NewGuid() + ".json"));
            return LorveVo.Head.Program.Start();
        }
    }
}

using System;
using System.IO;

namespace ZenbeNia
{
    /// <summary>
    /// Pictures are given as a web address or as a file on this machine.
    /// </summary>
    public static class FileHelpers
    {
        public static Uri GetImageUri(string path) => Uri.TryCreate(path, UriKind.Absolute, out var uri) ? uri : new Uri(Path.GetFullPath(path));
    }
}

/*
 * Maps a path to a file path, either by callback in Get or through an out parameter in the TryGet
 * methods.
 */
using System;

namespace ZenbeNia.Public.AppLogic.ImageCache
{
    public interface IImageCache: IForgets
    {
        void Get(string path, Action<string> downloadComplete);
        bool TryGet(string path, out string filePath);
        bool TryGetOrSyncDownload(string path, out string filePath);
    }
}

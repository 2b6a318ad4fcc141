/*
 * Turns a stored picture path into an address. An empty value stays empty, a value starting with
 * "http" passes through, and any other value goes under a fixed content host. The Uri overload
 * first resolves rooted paths against a base it is given.
 */
using System;

namespace ZenbeNia.Public.Logic
{
    public static class PictureLocation
    {
        public static string GetPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            if (path.StartsWith("http"))
            {
                return path;
            }
            // A leading slash is dropped, so "/a.png" maps to the host root, while "a.png" goes
            // into the uploads folder.
            if (path.StartsWith("/"))
            {
                return "https://cdn.example/" + path.Substring(1);
            }
            return "https://cdn.example/images/uploads/" + path;
        }

        public static string GetPath(Uri baseUri, string path)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            if (string.IsNullOrEmpty(path))
            {
                // Unlike the one-argument overload, this returns a null path as null rather than
                // as an empty string.
                return path;
            }
            if (path.StartsWith("/"))
            {
                // A rooted path replaces any path already on baseUri and keeps its scheme and
                // host.
                return new Uri(baseUri, path).ToString();
            }
            return GetPath(path);
        }
    }
}

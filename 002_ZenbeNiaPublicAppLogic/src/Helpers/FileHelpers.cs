/*
 * Deletes the files directly inside a directory, optionally only those ending with a given suffix,
 * and logs each attempt.
 */
using System;
using System.IO;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class FileHelpers
    {
        public static void DeleteAllFileSafe(ILogger log, string directory, string filter = "")
        {
            foreach (string file in Directory.GetFiles(directory))
            {
                // The suffix match ignores case, so ".DAT" matches "a.dat", and an empty filter
                // deletes everything; a failed delete is logged and skipped.
                if (string.IsNullOrEmpty(filter) || file.ToLower().EndsWith(filter.ToLower()))
                {
                    try
                    {
                        log.Debug("Deleting file {0}", file);
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        log.Debug("Failed to delete file {0} ({1})", file, e.Message);
                    }
                }
            }
        }
    }
}

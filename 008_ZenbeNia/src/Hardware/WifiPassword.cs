/*
 * Hands out Wi-Fi username and password pairs one at a time from WifiPasswords.csv in the current
 * directory, removing each pair from the file as it is taken.
 */
#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using ZenbeNia.Helpers;
using ZenbeNia.NewApi;
using ZenbeNia.Properties;

#endregion

namespace ZenbeNia.Hardware
{
    public static class WifiPassword
    {
        public static bool FileExists()
        {
            return File.Exists("WifiPasswords.csv");
        }

        public static Tuple < string, string > GetNextPassword()
        {
            try
            {
                // Only non-empty lines that contain a comma are kept. The file is therefore
                // rewritten without blank or comma-free lines, and each kept line splits into at
                // least two fields.
                var lines = Regex.Split(File.ReadAllText("WifiPasswords.csv"), Environment.NewLine)
                                .Where(s => string.IsNullOrEmpty(s) == false && s.Contains(","))
                                .ToArray();
                if (lines.Length == 0)
                    {
                        throw new Exception("List exhausted");
                    }

                // The warning shows when exactly 50 lines remain, counting the one about to be
                // taken.
                if (lines.Length == 50)
                {
                    MessageBox2.Show("WARNING", "Wifi Password List Has Reached 50 Reamining", MessageBoxButton.OK, MessageBox2.Location.Middle);
                }

                var outputLines = lines[0].Split(new[] { ',' });

                File.WriteAllLines("WifiPasswords.csv", lines.Skip(1).ToArray());
                return new Tuple < string, string >(outputLines[0], outputLines[1]);
            }
            catch (Exception ex)
            {
                // Any failure, including an exhausted list, shows a message and returns null.
                MessageBox2.Show("Error Getting Wifi Username/Password", ex.Message, MessageBoxButton.OK, MessageBox2.Location.Middle);
                return null;
            }

        }
    }
}

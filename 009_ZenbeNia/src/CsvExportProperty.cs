/*
 * Attribute that gives a member a Name, empty by default, and a FormatNumeric flag; both are fixed
 * when the attribute is constructed.
 */
using System;

namespace ZenbeNia
{
    public class CsvExportProperty : Attribute
    {
        public CsvExportProperty()
        {
            Name = string.Empty;
        }

        public CsvExportProperty(string name)
        {
            Name = name;
        }

        public CsvExportProperty(string name, bool formatNumeric)
        {
            Name = name;
            FormatNumeric = formatNumeric;
        }

        public string Name { get; private set; }
        public bool FormatNumeric { get; private set; }
    }
}

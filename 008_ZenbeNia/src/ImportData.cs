/*
 * Holds one imported record as up to eleven text cells. The constructor copies the leading cells
 * of a DataRow into Col1 to Col11, and GetValue reads them back by zero-based position.
 */
using System.Data;

namespace ZenbeNia
{
    public class ImportData
    {
        /// <summary>
        /// Only the first columnCount cells are read, so a narrower row stays within range; cells
        /// past the eleventh are dropped. The "as string" cast leaves a property null when its cell
        /// is DBNull or any non-string value.
        /// </summary>
        public ImportData(DataRow row, int columnCount)
        {
            if (columnCount > 0)
                Col1 = row[0] as string;
            if (columnCount > 1)
                Col2 = row[1] as string;
            if (columnCount > 2)
                Col3 = row[2] as string;
            if (columnCount > 3)
                Col4 = row[3] as string;
            if (columnCount > 4)
                Col5 = row[4] as string;
            if (columnCount > 5)
                Col6 = row[5] as string;
            if (columnCount > 6)
                Col7 = row[6] as string;
            if (columnCount > 7)
                Col8 = row[7] as string;
            if (columnCount > 8)
                Col9 = row[8] as string;
            if (columnCount > 9)
                Col10 = row[9] as string;
            if (columnCount > 10)
                Col11 = row[10] as string;
        }

        /// <summary>
        /// Properties left unread by the constructor stay null, so with columnCount 3 only Col1 to
        /// Col3 may hold text.
        /// </summary>
        public string Col1 { get; set; }
        public string Col2 { get; set; }
        public string Col3 { get; set; }
        public string Col4 { get; set; }
        public string Col5 { get; set; }
        public string Col6 { get; set; }
        public string Col7 { get; set; }
        public string Col8 { get; set; }
        public string Col9 { get; set; }
        public string Col10 { get; set; }
        public string Col11 { get; set; }

        /// <summary>
        /// Position 0 maps to Col1 and 10 to Col11.
        /// </summary>
        internal string GetValue(int codeIndex)
        {
            switch (codeIndex)
            {
                case 0:
                    return Col1;
                case 1:
                    return Col2;
                case 2:
                    return Col3;
                case 3:
                    return Col4;
                case 4:
                    return Col5;
                case 5:
                    return Col6;
                case 6:
                    return Col7;
                case 7:
                    return Col8;
                case 8:
                    return Col9;
                case 9:
                    return Col10;
                case 10:
                    return Col11;
                // Out-of-range positions give an empty string, while an unread column in range
                // gives null: GetValue(11) returns "", but GetValue(5) after columnCount 3 returns
                // null.
                default:
                    return string.Empty;
            }
        }
    }
}

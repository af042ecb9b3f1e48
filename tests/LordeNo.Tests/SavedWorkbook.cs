using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LordeNo.Tests
{
    /// <summary>
    /// Reads a workbook in the plain-text form that the Excel stand-in saves.
    /// </summary>
    class SavedWorkbook
    {
        public readonly string[] Lines;
        readonly Dictionary<string, string> cells = new Dictionary<string, string>();

        public SavedWorkbook(string strFilename)
        {
            Lines = File.ReadAllLines(strFilename);
            string strSheet = null;
            foreach (string[] strFields in Lines.Select(strLine => strLine.Split('\t')))
            {
                if (strFields[0] == "Worksheet")
                    strSheet = strFields[1];
                else if (int.TryParse(strFields[0], out int intRow))
                    for (int intColumn = 1; intColumn < strFields.Length; intColumn++)
                        cells[strSheet + "!R" + intRow + "C" + intColumn] = strFields[intColumn];
            }
        }

        /// <summary>
        /// The text of a cell such as "Sheet1!R15C1", empty where it has none.
        /// </summary>
        public string this[string strCell]
        {
            get { return cells.TryGetValue(strCell, out string strText) ? strText : string.Empty; }
        }

        public string[] Series
        {
            get { return Lines.Where(strLine => strLine.StartsWith("Series\t")).Select(strLine => strLine.Split('\t')[1]).ToArray(); }
        }
    }
}

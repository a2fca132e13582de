// Stand-in for the LumenWorks CSV reader that the game's scripts were built with: the members that
// DataManager calls, handing the parsing on to the CsvHelper package.
using System.IO;
using System.Linq;
using CsvHelper;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader
    {
        private CsvHelper.CsvReader _reader;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            _reader = CsvHelper.CsvReader.Create(reader, new CsvReaderOptions { Separator = ',', HasHeader = hasHeaders }, false);
        }

        public int FieldCount
        {
            get { return _reader.Headers.Count; }
        }

        public string[] GetFieldHeaders()
        {
            return _reader.Headers.ToArray();
        }

        public bool ReadNextRecord()
        {
            return _reader.Read();
        }

        public string this[int field]
        {
            get { return _reader.GetString(field); }
        }
    }
}

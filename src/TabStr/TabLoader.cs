/*
 * Reads tab-separated tables into rows of string cells, from a text file whose first line holds
 * the column names or from a zip of numeric string ids that a Loader turns into text. Each row
 * keeps its table so it can turn a column name into a cell index through the table's header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace TabStr
{
    /// <summary>
    /// A tab-separated table: a sheet's first line names the columns and each further line is a row.
    /// </summary>
    public class TabLoader
    {
        public class Row
        {
            /// <summary>
            /// Column lookups go through this table's header.
            /// </summary>
            private TabLoader m_table;
            private string[] m_cells;

            public Row(TabLoader table, string[] cells)
            {
                m_table = table;
                m_cells = cells;
            }

            public string GetCellValue(int nIdx)
            {
                // A row may hold fewer cells than the header has columns, so nIdx can fall outside
                // this row.
                return m_cells[nIdx];
            }

            public int GetColumnIndex(string szName)
            {
                return m_table.GetColumnIndex(szName);
            }
        }

        private string[] m_header = new string[0];
        private List<Row> m_rows = new List<Row>();

        public TabLoader()
        {
        }

        public TabLoader(string szFile, Encoding encoding)
        {
            // The file must have at least one line, since lines[0] is read as the header.
            string[] lines = File.ReadAllLines(szFile, encoding);
            m_header = lines[0].Split('\t');
            for(int i = 1; i < lines.Length; ++i)
            {
                // Empty lines are skipped, so row indices count only the lines with text.
                if(lines[i].Length > 0)
                {
                    m_rows.Add(new Row(this, lines[i].Split('\t')));
                }
            }
        }

        public int RowAmount
        {
            get { return m_rows.Count; }
        }

        // -1 when the sheet has no such column.
        public int Index(string szName)
        {
            return GetColumnIndex(szName);
        }

        public int GetColumnIndex(string szName)
        {
            // The match is exact and case-sensitive; when two columns share a name, the first one
            // is returned.
            return Array.IndexOf(m_header, szName);
        }

        public Row RowAt(int i)
        {
            return m_rows[i];
        }

        // Each entry of the zip is a table of string ids: a line a row, each cell after a tab an id
        // as TabConverter writes it.
        public void Load(string szZip, Loader loader)
        {
            using(ZipArchive zip = ZipFile.OpenRead(szZip))
            {
                foreach(ZipArchiveEntry entry in zip.Entries)
                {
                    using(StreamReader sr = new StreamReader(entry.Open(), Encoding.UTF8))
                    {
                        string szLine;
                        while((szLine = sr.ReadLine()) != null)
                        {
                            // Tabs next to each other give no empty cell: "1\t\t2" splits into two
                            // ids, not three.
                            string[] cells = szLine.Split('\t', StringSplitOptions.RemoveEmptyEntries);
                            for(int i = 0; i < cells.Length; ++i)
                            {
                                // int.Parse throws on any cell that is not a whole number.
                                cells[i] = loader.GetStr(int.Parse(cells[i]));
                            }
                            // Rows from every entry are added after the rows already held, and the
                            // header stays as it was.
                            m_rows.Add(new Row(this, cells));
                        }
                    }
                }
            }
        }
    }
}

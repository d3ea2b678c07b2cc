/*
 * Converts a tab-separated table into output text. Make writes each row's chosen cells, each
 * replaced by the id Parser assigns it, to a ".tbl" file and saves the string pool beside it.
 * MakeDebug writes the same rows with the raw cell text. SetCell picks which column names are
 * emitted and in what order, and SetParse marks which columns go through the id replacement, so
 * both must be called before Run or MakeDebug. Rows whose "type" cell is "key654" are left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TabStr
{
    public class TabConverter
    {
        public string sourceFile; // 原始路径
        public string strFile; // 生成的stringZh文件
        public string parseResFile; // 生成的parse文件
        public string debugFile; // 生成的debug文件
        private string[] cells; // 标签
        /// <summary>
        /// Only membership is read from either dictionary. The stored number strings are not used
        /// in the conversion.
        /// </summary>
        private Dictionary<string, TwoNum> dictTwo = new Dictionary<string, TwoNum>();
        private Dictionary<string, string> dictOne = new Dictionary<string, string>();

        private struct TwoNum
        {
            public string szA;
            public string szB;
        }

        // 添加单元格解析
        public void SetCell(params string[] cells)
        {
            this.cells = cells;
        }

        public void SetParse(string szCell, string szNum1, string szNum2)
        {
            dictTwo[szCell] = new TwoNum { szA = szNum1, szB = szNum2 };
        }

        public void SetParse(string szCell, string szNum)
        {
            dictOne[szCell] = szNum;
        }

        // 词语解析
        private void ParseLine(StringBuilder sb, Func<string, string> one2str, Func<string, string> two2str, Func<string, string> cellvalue)
        {
            // cells is set only by SetCell, so converting before SetCell throws.
            if(this.cells == null)
            {
                throw new Exception("[TabConverter.ParseLine] need cells");
            }

            // Cells come out in SetCell order. A column in dictOne takes one2str, and one only in
            // dictTwo takes two2str.
            for(int k = 0; k < cells.Length; ++k)
            {
                string szStr = cellvalue(cells[k]);
                if(dictOne.ContainsKey(cells[k]))
                {
                    szStr = one2str(szStr);
                }
                else if(dictTwo.ContainsKey(cells[k]))
                {
                    szStr = two2str(szStr);
                }
                // A null or empty value adds nothing, not even its tab, so later values on that
                // row move left. Every row still ends with "\n".
                if(szStr != null && szStr.Length > 0)
                {
                    sb.Append("\t");
                    sb.Append(szStr);
                }
            }
            sb.Append("\n");
        }

        // 生成stringZh文件
        private void Make()
        {
            // This appends to the field itself, so each call to Make, through Run, adds another
            // ".tab". MakeDebug reads sourceFile as it stands.
            sourceFile += ".tab";
            // All outputs derive from debugFile: the text goes to debugFile + ".tbl", and the pool
            // goes to debugFile + ".bin"; debugFile itself is MakeDebug's.
            strFile = debugFile + ".tbl";
            parseResFile = debugFile + ".bin";

            Encoding encoding = new UTF8Encoding(false);
            StringBuilder sb = new StringBuilder(1024 * 1024);
            TabLoader tabTbl = new TabLoader(sourceFile, encoding);
            Parser ps_ = new Parser();

            // A negative Index for "type" throws before the column index is taken.
            int nTypeIdx = tabTbl.Index("type");
            if(nTypeIdx < 0)
            {
                throw new Exception("[TabConverter.Make()] error _1");
            }

            nTypeIdx = tabTbl.GetColumnIndex("type");
            string szVal = null;
            for(int i = 0; i < tabTbl.RowAmount; ++i)
            {
                TabLoader.Row p = tabTbl.RowAt(i);
                szVal = p.GetCellValue(nTypeIdx);
                if(szVal == "key654")
                {
                    continue;
                }
                // Both marked kinds of cell are replaced by their pool id in decimal. If Parser
                // gives "Sword" the id 57, the cell is written as "57", and repeated texts reuse
                // the same id.
                ParseLine(sb, a => ps_.ParseStr(a).ToString(), a => ps_.ParseStr(a).ToString(), a => p.GetCellValue(p.GetColumnIndex(a)));
            }

            File.WriteAllText(strFile, sb.ToString(), encoding);
            ps_.Save(parseResFile);

            // Reloads the pool just saved, so an unreadable file fails here. The loaded instance
            // itself is discarded.
            Loader l_ = Loader.Load(parseResFile);
            Console.WriteLine("已经成功加载字符串池");
        }

        // 生成debug文件
        public void MakeDebug()
        {
            Encoding encoding = new UTF8Encoding(false);
            StringBuilder sb = new StringBuilder(1024 * 1024);
            TabLoader tabTbl = new TabLoader(sourceFile, encoding);

            int nTypeIdx = tabTbl.Index("type");
            if(nTypeIdx < 0)
            {
                throw new Exception("[TabConverter.Make()] error _1");
            }

            nTypeIdx = tabTbl.GetColumnIndex("type");
            string szVal = null;
            for(int i = 0; i < tabTbl.RowAmount; ++i)
            {
                TabLoader.Row p = tabTbl.RowAt(i);
                szVal = p.GetCellValue(nTypeIdx);
                if(szVal == "key654")
                {
                    continue;
                }
                // Identity functions keep every value verbatim, giving the human-readable
                // counterpart of Make's output.
                ParseLine(sb, a => a, a => a, a => p.GetCellValue(p.GetColumnIndex(a)));
            }

            File.WriteAllText(debugFile, sb.ToString(), encoding);
        }

        // 生成
        public void Run()
        {
            // Make has to run first: it sets parseResFile, which the load below reads.
            Make();

            Loader l_ = Loader.Load(parseResFile);
            Console.WriteLine("已经成功加载字符串池");

            // Loads the packed tables from a fixed path and resolves their ids through the pool
            // just loaded.
            TabLoader l2_ = new TabLoader();
            l2_.Load("Configs/tbl_str.zip", l_);
            Console.WriteLine("已经成功加载tbl");
        }
    }
}

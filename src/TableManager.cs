/*
 * A single instance is created on first request. The minimap rows are parsed from Table/MiniMap
 * the first time either lookup reads MiniMaps, and after that both lookups scan the cached list in
 * row order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Table
{
    /// <summary>
    /// The game's data tables, read on first use from tab-separated text under Resources/Table (a
    /// header line, then one row a line).
    /// </summary>
    public class TableManager
    {
        private static TableManager _instance;

        private List<MiniMapTableData> _miniMaps;

        public static TableManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TableManager();
            }
            return _instance;
        }

        /// <summary>
        /// Columns: ID, SceneID, Odds, Name.
        /// </summary>
        private List<MiniMapTableData> MiniMaps
        {
            get
            {
                if (_miniMaps == null)
                {
                    _miniMaps = new List<MiniMapTableData>();
                    TextAsset text = Resources.Load<TextAsset>("Table/MiniMap");
                    string[] lines = text.text.Split('\n');
                    // Starts at 1 to skip the header line.
                    for (int i = 1; i < lines.Length; i++)
                    {
                        // TrimEnd removes the \r of Windows line ends, so the name in the last
                        // cell never carries one.
                        string[] cells = lines[i].TrimEnd('\r').Split('\t');
                        // Blank lines, including the empty piece after a final newline, split into
                        // a single cell and are skipped.
                        if (cells.Length < 4)
                        {
                            continue;
                        }
                        MiniMapTableData row = new MiniMapTableData();
                        row.nID = uint.Parse(cells[0]);
                        row.nSceneID = uint.Parse(cells[1]);
                        // The invariant culture makes "0.5" parse the same on systems whose
                        // decimal separator is a comma.
                        row.nMiniMapOdds = float.Parse(cells[2], System.Globalization.CultureInfo.InvariantCulture);
                        row.szName = cells[3];
                        _miniMaps.Add(row);
                    }
                }
                return _miniMaps;
            }
        }

        /// <summary>
        /// The ids of a scene's minimaps, in table order.
        /// </summary>
        public List<uint> GetMiniMapIDList(uint nSceneID)
        {
            // A new list on every call; a scene with no rows gives an empty list.
            List<uint> ids = new List<uint>();
            foreach (MiniMapTableData row in MiniMaps)
            {
                if (row.nSceneID == nSceneID)
                {
                    ids.Add(row.nID);
                }
            }
            return ids;
        }

        public MiniMapTableData GetMiniMapTableData(uint nID)
        {
            // With duplicate IDs the first row wins; an unknown ID gives null.
            foreach (MiniMapTableData row in MiniMaps)
            {
                if (row.nID == nID)
                {
                    return row;
                }
            }
            return null;
        }
    }
}

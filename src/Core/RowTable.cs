/*
 * Loads tab-separated text assets into rows. Load takes the first non-blank, non-comment line as
 * column names, maps each later line into an LPCMapping wrapped in a Row, and types the cells
 * through ParseCell. LoadById indexes those rows by an integer column. A missing resource reads as
 * empty text and gives no rows.
 */
using System.Collections.Generic;
using Logic.LPC;

// 表的一行：new Row(LPCMapping 列名 -> 值)
public class Row : IRow
{
    private readonly LPCMapping cells;

    public Row(LPCMapping cells) { this.cells = cells; }

    public LPCValue Query(string field) { return cells[field]; }
    public T Query<T>(string field) { return LPCValue.To<T>(cells[field]); }
}

// 读Assets/Resources下的制表符分隔表：RowTable.Load("etc/model")（.txt可省），首行列名，#开头的行是注释
public class RowTable
{
    public static List<Row> Load(string resourcePath)
    {
        // Resources.Load takes paths without the extension, so '.txt' is cut off.
        if (resourcePath.EndsWith(".txt")) resourcePath = resourcePath.Substring(0, resourcePath.Length - 4);
        List<Row> rows = new List<Row>();
        string[] cols = null;
        foreach (string line in GameUtil.Explode(FileUtil2.ReadResourceFile(resourcePath), "\n"))
        {
            // Drops the '\r' of CRLF line ends before the line is split into cells.
            string l = line.TrimEnd('\r');
            if (l.Trim().Length == 0 || l.StartsWith("#")) continue;
            string[] cells = l.Split('\t');
            if (cols == null)
            {
                cols = cells;
                continue;
            }
            LPCMapping m = new LPCMapping();
            // Cells past the header's width are ignored, and a short line leaves its last columns
            // out.
            for (int i = 0; i < cols.Length && i < cells.Length; i++)
            {
                // An empty cell leaves its column out of the mapping.
                if (cells[i].Length > 0) m[cols[i]] = ParseCell(cells[i]);
            }
            rows.Add(new Row(m));
        }
        return rows;
    }

    // 按key列（整数）索引的表
    public static Dictionary<int, Row> LoadById(string resourcePath, string key)
    {
        Dictionary<int, Row> rows = new Dictionary<int, Row>();
        // A repeated id keeps the last row.
        foreach (Row r in Load(resourcePath)) rows[r.Query<int>(key)] = r;
        return rows;
    }

    // 以(或"开头、或是数字的格子按LPC文本读，其他当普通字符串
    private static LPCValue ParseCell(string cell)
    {
        float f;
        // cell[0] is safe because Load passes only non-empty cells; '12' or '-3.5' go to
        // LPCValue.Parse, while 'sword' stays a plain string.
        if (cell[0] == '(' || cell[0] == '"' || float.TryParse(cell, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
        {
            return LPCValue.Parse(cell);
        }
        return LPCValueFactory.Create(cell);
    }
}

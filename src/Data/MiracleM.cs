/*
 * Reads a miracle's rarity by id; an unknown id throws KeyNotFoundException.
 */
using System.Collections.Generic;

// 神迹配置（etc/miracle）
public class MiracleM
{
	private static Dictionary<int, Row> miracles = RowTable.LoadById("etc/miracle", "id");

	public static int GetRarity(int miracleId) {
		return miracles[miracleId].Query<int>("rarity");
	}
}

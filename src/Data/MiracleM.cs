using System.Collections.Generic;

// 神迹配置（etc/miracle）
public class MiracleM
{
	private static Dictionary<int, int> rarity = new Dictionary<int, int>();

	static MiracleM() {
		foreach (Row r in RowTable.Load("etc/miracle")) {
			rarity[r.Query<int>("id")] = r.Query<int>("rarity");
		}
	}

	public static int GetRarity(int miracleId) {
		return rarity[miracleId];
	}
}

/*
 * The static constructor reads etc/equip_pos once. It records the book and gem positions and maps
 * every other position to its type. Positions whose use is pet are also collected into
 * petEquipPos. If several rows share book or gem, the last one is kept.
 */
using System.Collections.Generic;

// 装备位置（etc/equip_pos）：use为book/gem的是宝典、宝石位置，pet为1的是宠物可装备的位置
public class EquipM
{
	public static string bookEquipPos;
	public static string gemEquipPos;
	public static string[] petEquipPos;
	public static Dictionary<string, int> pos2type = new Dictionary<string, int>();

	static EquipM() {
		List<string> pet = new List<string>();
		foreach (Row r in RowTable.Load("etc/equip_pos")) {
			string pos = r.Query<string>("pos");
			string use = r.Query<string>("use");
			if (use == "book") {
				bookEquipPos = pos;
			} else if (use == "gem") {
				gemEquipPos = pos;
			} else {
				pos2type[pos] = r.Query<int>("type");
				if (use == "pet") {
					pet.Add(pos);
				}
			}
		}
		petEquipPos = pet.ToArray();
	}
}

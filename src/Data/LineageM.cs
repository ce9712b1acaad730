/*
 * Reads lineage settings by id from etc/lineage, and fetches the stored lineage level mapping from
 * the player or from an object.
 */
using System.Collections.Generic;
using Logic;
using Logic.LPC;

// 品系管理：品系配置（etc/lineage）；品系等级（品系id -> 存储等级）存在玩家的"lineage/<rid>"或对象自己的"lineage"里
public class LineageM
{
	// 存储的品系等级从START_LEVEL开始
	public const int START_LEVEL = 1;

	private static Dictionary<int, Row> lineages = RowTable.LoadById("etc/lineage", "id");

	public static LPCValue GetLineage(string rid) {
		return ME.user.Query("lineage/" + rid);
	}

	public static LPCValue GetLineage(Property ob) {
		return ob.Query("lineage");
	}

	public static int GetLineageMaxLevel(int lineageId) {
		// Uses the dictionary indexer, so an unknown lineage id throws KeyNotFoundException.
		return lineages[lineageId].Query<int>("max_level");
	}

	public static int GetLineageRarity(int lineageId) {
		return lineages[lineageId].Query<int>("rarity");
	}

	public static int GetLineageRealLevel(int level) {
		// Converts a stored level to a real level: stored 1 gives 0, and stored 5 gives 4.
		return level - START_LEVEL;
	}
}

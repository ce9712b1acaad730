/*
 * Returns a field or path from an item's etc/property row by class_id, or null when that class id
 * is not configured.
 */
using System.Collections.Generic;
using Logic.LPC;

// 物品基础配置（etc/property），按class_id查询
public class PropertyM
{
	private static Dictionary<int, Row> basics = RowTable.LoadById("etc/property", "class_id");

	public static LPCValue BasicQuery(int classId, string path) {
		Row r;
		return basics.TryGetValue(classId, out r) ? r.Query(path) : null;
	}
}

/*
 * Looks up a blacksmith UI color code by id, reading either the enchase or the prop column of the
 * row.
 */
using System.Collections.Generic;

// 铁匠界面的颜色码（etc/blacksmith_color）：镶嵌宝石颜色和合成属性颜色
public class BlackSmithUIM
{
	/// <summary>
	/// Loaded once, when the class is first used, and keyed by the id column.
	/// </summary>
	private static Dictionary<int, Row> colors = RowTable.LoadById("etc/blacksmith_color", "id");

	public static string GetEnchaseColor(int id) {
		return GetColor(id, "enchase");
	}

	public static string GetPropertyColor(int id) {
		return GetColor(id, "prop");
	}

	// 没有配置的显示白色
	private static string GetColor(int id, string field) {
		Row r;
		return colors.TryGetValue(id, out r) ? r.Query<string>(field) : "[ffffff]";
	}
}

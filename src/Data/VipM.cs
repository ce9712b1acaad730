/*
 * Finds the player's VIP level: the highest level among rows whose need the player's vip_exp
 * reaches, or 0 when none does.
 */
using System.Collections.Generic;
using Logic;

// VIP等级（etc/vip）：累计充值vip_exp达到need的最高等级
public class VipM
{
	private static List<Row> levels = RowTable.Load("etc/vip");

	public static int GetUserVipLevel() {
		int exp = ME.user.Query<int>("vip_exp");
		int lv = 0;
		foreach (Row r in levels) {
			// Compares levels rather than relying on row order, so the table may be in any order.
			if (exp >= r.Query<int>("need") && r.Query<int>("level") > lv) {
				lv = r.Query<int>("level");
			}
		}
		return lv;
	}
}

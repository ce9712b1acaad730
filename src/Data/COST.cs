/*
 * Returns the silver cost of a pet gift for a times count, or 0 when no row's times is at most
 * that count.
 */
using System.Collections.Generic;

// 消耗配置：宠物祭拜的银币消耗（etc/pet_gift_cost，按times升序），取times不超过本次的最后一行
public class COST
{
	private static List<Row> petGift = RowTable.Load("etc/pet_gift_cost");

	public static int GetPetGiftCost(int times) {
		int cost = 0;
		foreach (Row r in petGift) {
			// Each qualifying row overwrites the cost, so the last qualifying row in table order
			// wins.
			if (r.Query<int>("times") <= times) {
				cost = r.Query<int>("cost");
			}
		}
		return cost;
	}
}

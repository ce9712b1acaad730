/*
 * Adds to the object's own attribute value a share of each source attribute that an etc/attrib row
 * converts into it.
 */
using System.Collections.Generic;

// 属性管理：四维和攻击等属性 = 自身属性 + 由其它属性换算来的部分（etc/attrib）
public class AttribM
{
	private static List<Row> convert = RowTable.Load("etc/attrib");

	public static int GetAttribValue(Property ob, string attrib) {
		int value = ob.QueryAttrib(attrib);
		foreach (Row r in convert) {
			// co为百分比：每点from属性换算成co/100点attrib
			if (r.Query<string>("attrib") == attrib) {
				// Integer division truncates on each row, so 250 points of from with co 30 adds
				// 75.
				value += ob.QueryAttrib(r.Query<string>("from")) * r.Query<int>("co") / 100;
			}
		}
		return value;
	}
}

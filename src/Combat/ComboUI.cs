/*
 * Keeps one combo label on screen: Show destroys any object named ComboUI before it creates the
 * new one.
 */
using UnityEngine;

// 连击数：连击中只显示次数，最后一击才显示点数
public class ComboUI : CombatLabel
{
    public int count;
    public int point = -1;

    public static void Show(int count, int point)
    {
        GameObject go = GameObject.Find("ComboUI");
        if (go != null) {
            Destroy(go);
        }
        ComboUI ui = New<ComboUI>("ComboUI");
        ui.count = count;
        ui.point = point;
        ui.life = 1.5f;
        // A count of 5 with point -1 gives '5 hits'; 5 with 320 gives '5 hits 320'.
        ui.text = point >= 0 ? count + " hits " + point : count + " hits";
    }
}

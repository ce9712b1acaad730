/*
 * Base for combat labels: New creates the shared CombatUI root on first use, parents a new named
 * object under it and stamps its birth time, and Update destroys the object once its lifetime has
 * passed.
 */
using UnityEngine;

// 战斗中显示的字和界面：放在"CombatUI"下，过wait+life秒后自毁
public class CombatLabel : MonoBehaviour
{
    public string text;
    public float life = 1f;
    public float wait;
    float born;

    public static T New<T>(string name) where T : CombatLabel
    {
        GameObject root = GameObject.Find("CombatUI");
        if (root == null) {
            root = new GameObject("CombatUI");
        }
        GameObject go = new GameObject(name);
        go.transform.parent = root.transform;
        T t = go.AddComponent<T>();
        // Time.time is scaled game time, so slow motion stretches a label's life.
        t.born = Time.time;
        return t;
    }

    void Update()
    {
        if (Time.time - born >= wait + life) {
            Destroy(gameObject);
        }
    }
}

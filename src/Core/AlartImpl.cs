/*
 * AlartWnd only stores the text, and Show neither reuses nor removes earlier Alart objects.
 */
using UnityEngine;

// 提示：每次Show生成一个名为"Alart"的提示框对象，并打印出来
public class AlartImpl : Logic.Alart
{
    public AlartImpl() { }

    public override void Show(string msg)
    {
        GameObject ob = new GameObject("Alart");
        ob.AddComponent<AlartWnd>().text = msg;
        Debug.Log("[Alart] " + msg);
    }
}

// 提示框上显示的文字
public class AlartWnd : MonoBehaviour
{
    public string text;
}

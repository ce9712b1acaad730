/*
 * Builds yes/no dialogs as scene objects. ShowBoolDialog only stores the texts and callbacks on a
 * new BoolDialogWnd and logs them; nothing more happens until OnOk or OnCancel is called on that
 * component.
 */
using UnityEngine;

public class MenuFactory
{
    public delegate void DialogCallback(GameObject dialog);

    // 生成名为"BoolDialog"的确认框对象，确定/取消按钮调用对应回调后关闭
    public static void ShowBoolDialog(string text, string title, MenuFactory.DialogCallback onOk, MenuFactory.DialogCallback onCancel)
    {
        GameObject ob = new GameObject("BoolDialog");
        BoolDialogWnd wnd = ob.AddComponent<BoolDialogWnd>();
        wnd.text = text;
        wnd.title = title;
        wnd.onOk = onOk;
        wnd.onCancel = onCancel;
        Debug.Log("[BoolDialog] " + title + " " + text);
    }
}

// 确认框：OnOk/OnCancel是它的两个按钮
public class BoolDialogWnd : MonoBehaviour
{
    public string text;
    public string title;
    public MenuFactory.DialogCallback onOk;
    public MenuFactory.DialogCallback onCancel;

    public void OnOk() { Close(onOk); }

    public void OnCancel() { Close(onCancel); }

    private void Close(MenuFactory.DialogCallback cb)
    {
        // A null callback just closes the dialog; a callback receives the dialog object.
        if (cb != null) cb(gameObject);
        // Destroy takes effect at the end of the frame, so the callback may still use the object.
        Destroy(gameObject);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class MenuFactory
{
    public static void ShowBoolDialog(string text, string title, MenuFactory.DialogCallback onOk, MenuFactory.DialogCallback onCancel) { throw new NotImplementedException(); }
    public delegate void DialogCallback(GameObject dialog);
}

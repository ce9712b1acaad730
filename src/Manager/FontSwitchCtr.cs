/*
 * Sets the application's UI font each time it is called, based on App.dynamicFont.
 */
using UnityEngine;

/// <summary>
/// 界面字体：支持动态字体就用 font/font_dynamic，否则用美术字体 App.artFont
/// </summary>
public class FontSwitchCtr
{
    public static void SwitchFont()
    {
        if (App.dynamicFont)
        {
            // Loads the font prefab from Resources and uses its UIFont component as the UI font.
            App.uiFont = (Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>();
        }
        else
        {
            App.uiFont = App.artFont;
        }
    }
}

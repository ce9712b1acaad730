/*
 * Static holder for an Android Java class reference and its name.
 */
using UnityEngine;

public class AdWords
{

    private static AndroidJavaClass agent;

    private static string JAVA_CLASS = "com.wellevel.www.Wellevel";

    public static void Init()
    {
    }
}

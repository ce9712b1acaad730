/*
 * Keeps a pool component alive across scene loads and exposes it through a static instance.
 */
using UnityEngine;

/// <summary>
/// 对象池，随配置(etc/GameConfig)创建，切换场景时不销毁
/// </summary>
public class Pool : MonoBehaviour
{
    public static Pool instance;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    void OnDestroy()
    {
        // Clears the static reference only while it still points at this object, so destroying an
        // older duplicate leaves the newer instance in place.
        if (instance == this)
        {
            instance = null;
        }
    }

    public static void Init()
    {
        App.log.Trace("Pool.cs", "对象池初始化");
    }
}

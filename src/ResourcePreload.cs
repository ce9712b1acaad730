/*
 * Survives scene loads, and one second after start queues each non-empty path in resources for
 * low-priority download, ignoring the loaded objects.
 */
using UnityEngine;
using System.Collections;

public class ResourcePreload : MonoBehaviour
{
    public string[] resources;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    
	// Use this for initialization
	IEnumerator Start () {

        yield return new WaitForSeconds(1);
        foreach (string path in resources)
        {
            if (string.IsNullOrEmpty(path))
            {
                continue;
            }
            ResourceCtr.DownLoad(path, delegate(Object ob) {
            }, priority: ResourceCtr.PRIORITY.LOW);
        }
	}
	
}

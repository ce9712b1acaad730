/*
 * Per-model anchor data only: a center and three preset offsets, with no logic.
 */
using UnityEngine;

// 模型的飘血位置：第一个数字在center，后面的轮流用offsets
public class BloodPosConfig : MonoBehaviour
{
    public Vector3 center = new Vector3(0, 0, 0);
    public Vector3[] offsets = { new Vector3(-0.5f, 0.3f, 0), new Vector3(0.5f, 0.6f, 0), new Vector3(0, 0.9f, 0) };
}

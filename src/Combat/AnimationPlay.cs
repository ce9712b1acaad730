/*
 * Wraps the Animation component on the model so clips can be checked, timed and played by name,
 * and each call first checks that the clip exists.
 */
using UnityEngine;

// 模型上的动作播放：包着模型的Animation
public class AnimationPlay : MonoBehaviour
{
    // 模型的透明度（残影用）
    public float alpha = 1f;

    public bool Exist(string ani)
    {
        return !string.IsNullOrEmpty(ani) && GetComponent<Animation>().GetClip(ani) != null;
    }

    public float GetAniLen(string ani)
    {
        // A missing or empty name gives a length of zero.
        return Exist(ani) ? GetComponent<Animation>().GetClip(ani).length : 0f;
    }

    public bool Play(string ani)
    {
        return Exist(ani) && GetComponent<Animation>().Play(ani);
    }
}

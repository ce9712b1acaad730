/*
 * IsPlaying is true until time seconds after the last SetTexture; the texture stays set
 * afterwards.
 */
using UnityEngine;

// 血统插图板：设了插图后显示time秒
public class LineagePlate : MonoBehaviour
{
    public float time = 1.5f;
    public Texture texture;
    float end;

    public bool IsPlaying { get { return Time.time < end; } }

    public void SetTexture(Texture texture)
    {
        this.texture = texture;
        end = Time.time + time;
    }
}

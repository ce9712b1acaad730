/*
 * A floating number label built on CombatLabel: Draw fills in the sign-prefixed text, the value
 * and state fields, and places the label at pos plus offset, so both must be set before Draw;
 * totalTime writes through to the label's wait.
 */
using UnityEngine;

// 飘血数字：一个数字一个物体，delay秒后出现；有背景的那个留到totalTime
public class BloodController : CombatLabel
{
    public bool bShowBackground;
    public string deadlyAni;
    public float delayTime = 0.3f;
    public Vector3 offset;
    public bool oneDeadly;
    public Vector3 pos;
    public int value;
    public float delay;
    public BloodState state;
    public BloodType bloodType;

    public float totalTime
    {
        get { return wait; }
        // The setter only lengthens wait: with wait 0.5, setting 0.3 keeps 0.5.
        set { wait = Mathf.Max(wait, value); }
    }

    public static BloodController New()
    {
        return New<BloodController>("blood");
    }

    public void Draw(Property ob, int points, int actorType, int type, int newValue, BloodController.BloodState state, BloodController.BloodType bloodType, float delay)
    {
        // Cure gets '+' and damage gets '-': 25 damage points read '-25'.
        text = (state == BloodState.CURE ? "+" : "-") + points;
        value = newValue;
        this.state = state;
        this.bloodType = bloodType;
        this.delay = delay;
        totalTime = delay;
        transform.position = pos + offset;
    }

    public enum BloodState
    {
        CURE = 1,
        DAMAGE = 0,
    }
    public enum BloodType
    {
        HP = 0,
        MP = 1,
        TP = 2,
    }
}

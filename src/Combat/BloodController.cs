using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class BloodController : MonoBehaviour
{
    public bool bShowBackground;
    public string deadlyAni;
    public float delayTime;
    public void Draw(Property ob, int points, int actorType, int type, int newValue, BloodController.BloodState state, BloodController.BloodType bloodType, float delay) { throw new NotImplementedException(); }
    public static BloodController New() { throw new NotImplementedException(); }
    public Vector3 offset;
    public bool oneDeadly;
    public Vector3 pos;
    public float totalTime;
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

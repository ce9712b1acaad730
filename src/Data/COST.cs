using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class COST
{
    public static int GetPetGiftCost(int times) { throw new NotImplementedException(); }
}

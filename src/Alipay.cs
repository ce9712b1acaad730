/*
 * Declares an empty MonoBehaviour so it can be attached to GameObjects.
 */
using UnityEngine;
using Logic;
using Client;

public class Alipay : MonoBehaviour
{
}

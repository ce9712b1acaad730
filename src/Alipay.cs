using UnityEngine;
using Logic;
using Client;
using Client.Population;
using Client.Tasker;

public class Alipay : MonoBehaviour
{
}

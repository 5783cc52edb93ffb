/*
 * Component holding one Transform reference, assignable in the editor, with no behaviour.
 */
using UnityEngine;
using System.Security.Cryptography;

public class Garage : MonoBehaviour
{
	public Transform motoShowPlatform;	//摩托车展示平台
}

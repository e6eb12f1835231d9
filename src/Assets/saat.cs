/*
 * An empty MonoBehaviour component: no fields, methods or behaviour.
 */
using UnityEngine;

public class saat : MonoBehaviour {
}

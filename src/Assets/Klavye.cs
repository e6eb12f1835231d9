/*
 * Empty MonoBehaviour with no fields or methods, so attaching it adds nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Klavye : MonoBehaviour {
}

/*
 * Declares an empty MonoBehaviour that adds nothing to its GameObject.
 */
using UnityEngine;


public class Animation1 : MonoBehaviour {


}

using UnityEngine;
using UnityEngine.UI;

public class PumpScript : actionManager {
    /// <summary>
    /// Starting point for pump control; nothing in this class changes it.
    /// </summary>
    public int pumpSpeed; //initialize the starting point for pump control...

    void Awake() {
    }
}

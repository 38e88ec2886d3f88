/*
 * Extends the modulator with three level labels, set in Awake, which overwrites inspector values.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActuatorScript : ModulatorScript {
    public string[] actuatorText = new string[3];

    // Use this for initialization
    void Awake() {
        actuatorText[0] = "LOW";
        actuatorText[1] = "MED";
        actuatorText[2] = "HIGH";
    }
}

/*
 * Adds regulator speed, frequency and amplitude fields to actionManager; its Awake is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class RegulatorScript : actionManager {
    public int regulatorSpeed;
    public int regulatorFrequency;
    public int regulatorAmplitude;

    // Use this for initialization
    void Awake() {
    }
}

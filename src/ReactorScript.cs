using UnityEngine;
using UnityEngine.UI;

public class ReactorScript : RegulatorScript {
    /// <summary>
    /// These reactor fields are set in the Inspector; ReactorScript itself never writes them.
    /// </summary>
    public int reactorOutput; //assign a number to the output of the reactor for reference and random assignment
    public string reactorText; //Assign a name for the output of the reactor Ex:"Reactor ##" 
    public int reactorAmplitude; //Assign a number to the output of the reactor for reference and random assignment
    public int reactorFrequency; //Assign a number to the output of the reactor for reference and random assignment

    /// <summary>
    /// Empty; ModulatorScript below declares its own Awake.
    /// </summary>
    void Awake() {
    }

}

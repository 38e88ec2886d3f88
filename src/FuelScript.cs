using UnityEngine;
using UnityEngine.UI;

public class FuelScript : actionManager {
    public int fuelTotal; //initialize the starting amount of fuel for the game...should remain the same throughout the game. Requires a reset when the game playthrough is mission success or a game end
    public int fuelUsed; //initialize the current amount of fuel used...should increase with each playthrough.

    void Awake() {
        // Only applies while the run count has not passed the starting fuel.
        if (countPlaythroughs <= fuelTotal) {
            // Each playthrough uses one unit of fuel.
            fuelUsed = countPlaythroughs;
        }

        // Reaching or passing fuelTotal ends the game via EndText.
        if (fuelUsed >= fuelTotal) {//then trigger the end text
            EndText();
            Debug.Log("End Text Triggered by Fuel Script");
        }
    }
}

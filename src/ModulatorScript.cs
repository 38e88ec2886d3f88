using UnityEngine;
using UnityEngine.UI;

public class ModulatorScript : ReactorScript {
    //this script should manage the death and pop up of modular items depending on which modulator is selected.
    public int modulatorOutput; //assign a number to the output of the modulator for reference and random assignment
    public string modulatorText; //Assign a name for the output of the modulator Ex:"Mod ##" 
    public int modulatorAmplitude; //Assign a number to the output of the modulator for reference and random assignment
    public int modulatorFrequency; //Assign a number to the output of the modulator for reference and random assignment
    public int multiplierValue;

    public int Mod0Count;
    public int Mod1Count;
    public int Mod2Count;
    public int Mod3Count;
    public int Mod4Count;

    public GameObject Mod0;
    public GameObject Mod1;
    public GameObject Mod2;
    public GameObject Mod3;
    public GameObject Mod4;

    /// <summary>
    /// Five slots, indexed 0 to 4 by modItem0 to modItem4 and hideMods. Awake fills them with Mod0
    /// to Mod4.
    /// </summary>
    public GameObject[] modulatorItem = new GameObject[5];

    void Awake() {
        modulatorItem = new GameObject[] { Mod0, Mod1, Mod2, Mod3, Mod4 };
        valueRoll();            //initial Random Number Generator
    }
    // each time the gamer wins a conflict, they should be able to (in effect) re-use it's component to adjust something on a new conflict event.

    public void clickONE() {
        if (cONE <= winNum) {//1-won't be doing anything else..will just increase the click because of hitting 3 conflicts.. Three conflicts spawn a victory. 0-1 click off for less compliation in conditional for first/last clicks
            updateGreen1();
            cONE++;
            clicked();
            Debug.Log("ClickONE");
        }
    }

    public void modItem0() {
        // The count records how often this item was shown. hideMods does not reset it, so it keeps
        // growing across refreshes.
        Mod0Count += 1;
        // Shows the item; calling this again while the item is active only raises the count.
        modulatorItem[0].SetActive(true);
    }
    public void modItem1() {
        Mod1Count += 1;
        modulatorItem[1].SetActive(true);
    }
    public void modItem2() {
        Mod2Count += 1;
        modulatorItem[2].SetActive(true);
    }
    public void modItem3() {
        Mod3Count += 1;
        modulatorItem[3].SetActive(true);
    }
    public void modItem4() {
        Mod4Count += 1;
        modulatorItem[4].SetActive(true);
    }


    /// <summary>
    /// Deactivates all five items but leaves the Mod counts as they are.
    /// </summary>
    public void hideMods() {//this should refresh the scene
        modulatorItem[0].SetActive(false);
        modulatorItem[1].SetActive(false);
        modulatorItem[2].SetActive(false);
        modulatorItem[3].SetActive(false);
        modulatorItem[4].SetActive(false);   
    }

    public void valueRoll() {
        // Fresh rolls come first, so the branch below overwrites at most one die value with
        // multiplierValue.
        rollAll();
        // modulatorOutput selects which die value to replace. Any value outside 0 to 5 keeps all
        // the rolls from rollAll.
        if (modulatorOutput == 0) {//30%
            D2roll = multiplierValue;//VALUE Range -1 to 1
        }
        if (modulatorOutput == 1) {//23.3%
            D6roll = multiplierValue;
        }
        if (modulatorOutput == 2) {//18%
            D10roll = multiplierValue;
        }
        if (modulatorOutput == 3) {//14%
            D20roll = multiplierValue;
        }
        if (modulatorOutput == 4) {//10.7%
            D52roll = multiplierValue;
        }
        if (modulatorOutput == 5) {//7.5%
            D100roll = multiplierValue;
        }
    }
}

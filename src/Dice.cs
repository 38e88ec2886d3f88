/*
 * Holds one public result field per die size, and each rollD method overwrites its field from
 * UnityEngine.Random. Subclasses inherit these rolls together with ReadTEXT's text lookup;
 * actionManager rolls a die, then reads the field at once to choose a text entry, a target button
 * or a hide interval. roll draws from an adjustable range instead of a fixed one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dice helpers. Random.Range with ints excludes the maximum, so each rollDN passes N and gives
/// 0 to N - 1: rollD6 gives 0 to 5 and rollD2 gives 0 or 1.
/// </summary>
public class Dice : ReadTEXT {

    /// <summary>
    /// The rolls are hidden in the Inspector but remain public serialized fields. Nothing else
    /// clears them, so a field keeps its last value until its roll method runs again, and callers
    /// read it right after rolling.
    /// </summary>
    [HideInInspector]
    public int rollDice;

    [HideInInspector]
    public int D2roll;

    [HideInInspector]
    public int D3roll;

    [HideInInspector]
    public int D4roll;

    [HideInInspector]
    public int D5roll;

    [HideInInspector]
    public int D6roll;

    [HideInInspector]
    public int D7roll;

    [HideInInspector]
    public int D8roll;

    [HideInInspector]
    public int D9roll;

    [HideInInspector]
    public int D10roll;

    [HideInInspector]
    public int D12roll;

    [HideInInspector]
    public int D17roll;

    [HideInInspector]
    public int D20roll;

    [HideInInspector]
    public int D52roll;

    [HideInInspector]
    public int D100roll;

    /// <summary>
    /// roll draws from diceRangeMin up to but not including diceRangeMax, so 1 and 7 give 1 to 6.
    /// </summary>
    [HideInInspector]
    public int diceRangeMax;

    [HideInInspector]
    public int diceRangeMin;



    public void roll()
    {
        rollDice = UnityEngine.Random.Range(diceRangeMin, diceRangeMax);
    }

    public void rollD2()
    {
        D2roll = UnityEngine.Random.Range(0, 2);
    }

    public void rollD3()
    {
        D3roll = UnityEngine.Random.Range(0, 3);
    }

    public void rollD4()
    {
        D4roll = UnityEngine.Random.Range(0, 4);
    }

    public void rollD5()
    {
        D5roll = UnityEngine.Random.Range(0, 5);
    }

    public void rollD6()
    {
        D6roll = UnityEngine.Random.Range(0, 6);
    }

    public void rollD7()
    {
        D7roll = UnityEngine.Random.Range(0, 7);
    }

    public void rollD8()
    {
        D8roll = UnityEngine.Random.Range(0, 8);
    }

    public void rollD9()
    {
        D9roll = UnityEngine.Random.Range(0, 9);
    }

    public void rollD10()
    {
        D10roll = UnityEngine.Random.Range(0, 10);
    }

    public void rollD12()
    {
        D12roll = UnityEngine.Random.Range(0, 12);
    }

    public void rollD17()
    {
        D17roll = UnityEngine.Random.Range(0, 17);
    }

    public void rollD20()
    {
        D20roll = UnityEngine.Random.Range(0, 20);
    }

    public void rollD52()
    {
        D52roll = UnityEngine.Random.Range(0, 52);
    }

    public void rollD100()
    {
        D100roll = UnityEngine.Random.Range(0, 100);
    }

    /// <summary>
    /// Draws from the one global generator in a fixed order, so with a fixed seed each field gets
    /// the same value on every run.
    /// </summary>
    public void rollAll()
    {
        rollD2();
        rollD3();
        rollD4();
        rollD5();
        rollD6();
        rollD7();
        rollD8();
        rollD9();
        rollD10();
        rollD12();
        rollD17();
        rollD20();
        rollD52();
        rollD100();
    }
}

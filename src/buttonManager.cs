/*
 * Counts turns: endTurn adds one to thisCount and logs it, and Start stores the name of
 * buttonImage's object in thisName.
 */
using UnityEngine;

public class buttonManager : ruleManager {

    public GameObject buttonImage;
    public string thisName;
    public int thisCount;

    public void Start()
    {
        thisName = buttonImage.transform.name;
    }

    public void endTurn()
    {
        thisCounter();
    }

    public void thisCounter()
    {
        thisCount++;
        Debug.Log(thisCount);

    }


}

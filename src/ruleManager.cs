/*
 * Sets up the window once on start, then checks two keys every frame: Escape quits the app and W
 * opens a web page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ruleManager : MonoBehaviour {
    public buttonManager BM;

    void Start() {
        // Takes the buttonManager on this same GameObject, replacing any inspector assignment, or
        // null if none is attached.
        BM = GetComponent<buttonManager>();
        // The last argument false keeps the window out of fullscreen.
        Screen.SetResolution(1280, 800, false);
        Listing();
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
            Debug.Log("ESC Quit");
        }
        if (Input.GetKeyDown(KeyCode.W)) {
            Application.OpenURL("http://studio.example/warning.html");
            Debug.Log("Website Launch");
        }
    }
    public static void Listing() {
        IList<int> weights = new List<int>();
        weights.Add(10);


        IList<string> combinedList = new List<string>();
        combinedList.Add("test1");
        combinedList.Add("Test2");

    }
}

/*
 * Looks up story text in an XML asset. Each display method sets three shared indices, CATnum,
 * NODEnum and IDPathNum, and calls TextUpdate, which passes mainText to GetText. GetText joins the
 * matching entries of CATpath, nodeID and IDpath into an XPath under //allText and writes what it
 * finds to Dialog and thisWord. Subclasses change the indices freely, so every lookup uses
 * whatever the last caller left, while countPlaythroughs and flag steer which greeting and result
 * entries are chosen.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class ReadTEXT : MonoBehaviour
{
    private actionManager AM;
    public Dice D;
    private Time T;

    public TextAsset mainText;
    public Text Dialog;
    public Text NetDeadText;
    public string PDAText;

    // AH variables
    public string TimAction;
    /// <summary>
    /// Holds the text of the last lookup that matched. A lookup with no match leaves it and
    /// Dialog.text unchanged, so a caller reading it afterwards gets the earlier text.
    /// </summary>
    public string thisWord;
    private string[] txtCat;
    private IEnumerator TimeDelay;
    public bool flag;

    public string randoTxt;
    public string n;
    public string v;
    public string aj;
    public string av;
    public string n2;
    public string av2;


    [SerializeField]
    public string x;


    private float waitTime = 5f;
    public int CATnum;
    public int NODEnum;
    public int IDPathNum;
    /// <summary>
    /// Raised by ResultsTextH. Once it is above 0, Welcome jumps straight to greeting entry 7.
    /// </summary>
    public int countPlaythroughs;

    public float LetterSpeed;

    Dictionary<string, string> obj;

    /// <summary>
    /// CATnum indexes these 28 category paths, 0 to 27. Entries carry no leading slash, because
    /// GetText puts one after //allText and each nodeID entry supplies the next.
    /// </summary>
    string[] CATpath = new string[] {"menus/headers", //0
            "menus/prompts",//1
            "menus/Qresponses", // responses to is welcome and is returning. 2
            "dialog/nouns",//3
            "dialog/verbs",//4
            "dialog/adj",//5
            "dialog/adv",//6
            "dialog/pron",//7
            "dialog/welcome1",//8
            "dialog/welcome2",//9
            "dialog /mission1",//10
            "dialog/mission2",//11
            "dialog/mission3",//12
            "dialog/mission4",//13
            "dialog/mission5",//14
            "dialog/mission6",//15
            "dialog/mission7",//16
            "dialog/mission8",//17
            "dialog/explainTIM",//18
            "resultsText",//19
            "TheEnd",//20
            "HitText",//21
            "textTest",
            "menus/Yresponses",
            "menus/Nresponses",
            "dialog/people",
            "dialog/places",
            "dialog/things",
        };

    /// <summary>
    /// NODEnum indexes these 13 element names, 0 to 12. The IDpath text is appended right after the
    /// name, so /flippy with ID 3 selects elements named flippy3.
    /// </summary>
    string[] nodeID = new string[] { "/head", //0
        "/prompt", //1
        "/response", //2
        "/noun", //3
        "/verb", //4
        "/adj", //5
        "/adverb", //6
        "/pronoun", //7
        "/flippy", //8
        "/results",
        "/endText",
        "/hit",
        "/numbers",//12
    };

    /// <summary>
    /// IDPathNum indexes this. Valid values are 0 to 19, one for each D20 roll.
    /// </summary>
    string[] IDpath = new string[] {"0",  //0
        "1", //1
        "2", //2
        "3", //3
        "4", //4
        "5", //5
        "6", //6
        "7", //7
        "8", //8
        "9",
        "10",
        "11",
        "12",
        "13",
        "14",
        "15",
        "16",
        "17",
        "18",
        "19",
    };


    List<Dictionary<string, string>> allText = new List<Dictionary<string, string>>();
    

    /// <summary>
    /// Time.timeScale is set to 1 because the WaitForSeconds waits here and in subclasses run on
    /// scaled time and would stall at 0.
    /// </summary>
    void Awake()
    {
        flag = false;
        AM = GetComponent<actionManager>();
        D = GetComponent<Dice>();
  
        Time.timeScale = 1f;
        
        IDPathNum = 0;

    }

    static void WriteString()
    {



    }

    public void TextUpdate()
    {
        string textLines = mainText.text;
        GetText(textLines);
    }

    public void StartGame()
    {
        CATnum = 0;
        NODEnum = 0;
        IDPathNum = 1;
        TextUpdate();
    }

    /// <summary>
    /// On the first playthrough, the first call shows the welcome1 entry at the current IDPathNum
    /// and sets flag. Later calls with IDPathNum from 1 to 7 step one entry forward and show it.
    /// For example, from IDPathNum 0 with flag false, the first call shows flippy0 and leaves
    /// IDPathNum at 1, and the next call shows flippy2; at 8 it stops moving. After a playthrough,
    /// it shows entry 7 directly.
    /// </summary>
    public void Welcome()
    {
        CATnum = 8;
        NODEnum = 8;

        if (countPlaythroughs == 0)
        {
            if (!flag)
            {
                TextUpdate();
                flag = true;
            }

            if (flag)
            {
                if (IDPathNum != 0)
                {
                    if (IDPathNum < 8)
                    {
                        NextStringNum();
                    }
                }
            }

            if (flag)
            {
                if (IDPathNum == 0)
                {
                    IDPathNum++;
                }
            }
        }
        if (countPlaythroughs != 0)
        {
            IDPathNum = 7;
            TextUpdate();
        }
    }

    public void Welcome2()
    {
        flag = false;
        CATnum = 9;
        NODEnum = 8;
        IDPathNum = 0;
        TextUpdate();
    }

    public void quitText()
    {
        CATnum = 9;
        NODEnum = 8;
        IDPathNum = 7;
        TextUpdate();
    }

    /// <summary>
    /// Keeps the current IDPathNum, so the hit entry shown uses whichever ID the previous lookup
    /// left.
    /// </summary>
    public void YouMissedText()
    {
        CATnum = 21;
        NODEnum = 11;
        TextUpdate();
    }
    public void chooseAdultH()
    {
        CATnum = 9;
        NODEnum = 8;
        IDPathNum = 1;
        TextUpdate();
    }

    public void chooseTeenH()
    {
        CATnum = 9;
        NODEnum = 8;
        IDPathNum = 3;
        TextUpdate();
    }

    public void chooseBabyH()
    {
        CATnum = 9;
        NODEnum = 8;
        IDPathNum = 2;
        TextUpdate();
    }




    public void foundThem()
    {
        CATnum = 10;
        NODEnum = 8;
        IDPathNum = 0;
        TextUpdate();
    }

    /// <summary>
    /// Maps TimAction to mission1 entries 2 to 7. Any other value, such as the start value set by
    /// actionManager, leaves IDPathNum where the last lookup put it and shows that entry.
    /// </summary>
    public void WhatToDoWithH()
    {
        CATnum = 10;
        NODEnum = 8;

        if (TimAction == "stab")
        {
            IDPathNum = 2;
        }
        if (TimAction == "sex")
        {
            IDPathNum = 3;
        }

        if (TimAction == "poison")
        {
            IDPathNum = 4;
        }

        if (TimAction == "bug")
        {
            IDPathNum = 5;
        }

        if (TimAction == "book")
        {
            IDPathNum = 6;
        }
        if (TimAction == "dead")
        {
            IDPathNum = 7;
        }

        TextUpdate();
    }

    /// <summary>
    /// Only a matched TimAction displays anything here: stab and shot both pick entry 5, and bug
    /// and miss both pick entry 1. Other values show nothing and leave IDPathNum at 0.
    /// countPlaythroughs rises on every call, matched or not.
    /// </summary>
    public void ResultsTextH()
    {
        CATnum = 19;
        NODEnum = 9;
        IDPathNum = 0;

        if (TimAction == "stab")
        {

            IDPathNum = 5;
            TextUpdate();
        }

        if (TimAction == "sex")
        {

            IDPathNum = 3;
            TextUpdate();

        }

        if (TimAction == "poison")
        {

            IDPathNum = 7;
            TextUpdate();

        }

        if (TimAction == "bug")
        {

            IDPathNum = 1;
            TextUpdate();
        }

        if (TimAction == "shot")
        {
            IDPathNum = 5;
            TextUpdate();
        }

        if (TimAction == "miss")
        {
            IDPathNum = 1;
            TextUpdate();
        }

        if (TimAction == "dead")
        {

            IDPathNum = 8;
            TextUpdate();
        }
        countPlaythroughs++;
    }

    /// <summary>
    /// Steps to the next TheEnd entry and shows it only while IDPathNum is below 7; at 7 or more,
    /// the call shows nothing.
    /// </summary>
    public void EndText()
    {
        CATnum = 20;
        NODEnum = 10;
        if (IDPathNum < 7)
        {
            NextStringNum();
        }
    }

    /// <summary>
    /// Logs the path before stepping, so the log names the entry shown last, not the new one.
    /// NextStringNum logs after its step instead.
    /// </summary>
    public void NextCategory()
    {
        Debug.Log("C:" + CATpath[CATnum] + " N:" + nodeID[NODEnum] + " ID:" + IDpath[IDPathNum]);
        NextCATnum();
        TextUpdate();
    }

    public void NextNode()
    {
        Debug.Log("C:" + CATpath[CATnum] + " N:" + nodeID[NODEnum] + " ID:" + IDpath[IDPathNum]);
        NextNODEnum();
        TextUpdate();
    }


    public void NextStringNum()
    {
        NextIDPathNum();
        Debug.Log("NextStringNum()C:" + CATpath[CATnum] + " N:" + nodeID[NODEnum] + " ID:" + IDpath[IDPathNum]);
        TextUpdate();
    }

    public void NextCATnum()
    {
        CATnum++;
    }
    public void NextNODEnum()
    {
        NODEnum++;
    }
    public void NextIDPathNum()
    {
        IDPathNum++;
    }

    public void GetText(string textLines)
    {
        string foundText = string.Empty;

        XmlDocument doc = new XmlDocument();
        // With no resolver, XmlDocument does not fetch external DTDs or entities named in the
        // text.
        doc.XmlResolver = null;
        doc.Load(new StringReader(textLines));

        // For example, CATnum 8, NODEnum 8 and IDPathNum 1 give //allText/dialog/welcome1/flippy1.
        // An index past its array's end throws here, before any text changes.
        string xpath = "//allText/" + CATpath[CATnum] + nodeID[NODEnum] + IDpath[IDPathNum];
        XmlNodeList nodes = doc.SelectNodes(xpath);
        int nodeCount = nodes.Count;

        // Each match is appended with no separator and Dialog is updated after each one, so two
        // matches show as one joined string. With no match, nothing is written.
        for (int i = 0; i < nodeCount; i++)
        {
            XmlNode node = nodes[i];
            foundText += node.InnerText;
            Dialog.text = foundText;
            thisWord = foundText;
            Debug.Log(Dialog.text);

        }
    }

    /// <summary>
    /// Steps IDPathNum at once but shows the entry only after waitTime, 5 seconds of scaled time.
    /// Lookups made during the wait can change the indices that the delayed TextUpdate then uses.
    /// </summary>
    IEnumerator TextDelay()
    {
        NextIDPathNum();
        yield return new WaitForSeconds(waitTime);
        TextUpdate();

    }

	public void resetTexts() {
		CATnum = 0;
		NODEnum = 0;
		IDPathNum = 0;
	}

	/// <summary>
	/// flag is the shared gate that actionManager's state blocks test; flagTrue and flagFalse only
	/// set it and log.
	/// </summary>
	public void flagTrue()
    {
        flag = true;
        Debug.Log("timeshiftFlag true");
    }

    public void flagFalse()
    {
        flag = false;
        Debug.Log("timeshiftFlag false");
    }

}

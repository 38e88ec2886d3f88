using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class TestScript : MonoBehaviour {
    public string PDAText;
    public TextAsset mainText;
    public Text TestText;
    private string[] txtA;
    private int IDnumber;
    private string[] tID =
    {
        "menus/headers", //0
        "menus/prompts", //1
        "menus/responses", //2
        "dialog/nouns", //3
        "dialog/verbs", //4
        "dialog/adj", //5
        "dialog/adv", //6
        "dialog/pron", //7
        "dialog/welcome", //8
        "dialog/welcome2", //9
        "dialog/mission01", //10
        "dialog/mission02", //11
        "dialog/mission03", //12
        "dialog/mission04", //13
        "dialog/mission05", //14
        "dialog/mission06", //15
        "dialog/mission07", //16
        "dialog/mission08", //17
        "dialog/explainTIM", //18
        "resultsText", //19
        "TheEnd" //20
    };

    // Use this for initialization
    void Start() {
        // Start at the first section, menus/headers; TutorialText can jump ahead to 8.
        IDnumber = 0;
        
        Debug.Log("start" + Time.time);
    }

    /// <summary>
    /// Shows the current section, then advances, so each click moves one entry further through tID.
    /// Past the last entry (20) it starts again at the first.
    /// </summary>
    public void Click() {
        string txt = mainText.text;
        GetText(txt);
        Debug.Log(tID[IDnumber]);
        NextCategory();
    }

    public void NextCategory() {
        IDnumber = (IDnumber + 1) % tID.Length;
    }

    public void TutorialText() {
        // Jumps to dialog/welcome; the next Click shows that section.
        IDnumber = 8;
    }
    public void GetText(string tLines) {
        //declaration of variable
        string foundText = string.Empty;

        //create object of XMLDocument and load an xml file or path in to it
        XmlDocument myXML = new XmlDocument();
        // With no resolver, external DTDs and entities in the bundled text are not fetched.
        myXML.XmlResolver = null;
        // tLines is parsed as XML content, not treated as a file path.
        myXML.Load(new StringReader(tLines));
        //Initialize the node with some specific tag, content, attribute (h, p, pID)
        string xpath = "//allText/" + tID[IDnumber];
        //Tree of XML nodes
        XmlNodeList nodeList = myXML.SelectNodes(xpath);
        // Each match's text is appended to foundText, and the label is rewritten on every pass, so
        // it ends up showing all matches joined with no separator. With zero matches the label
        // keeps its old text.
        Debug.Log("NodeList");
        //GEt the number of nodes in the XML tree
        int nodeCount = nodeList.Count;
        Debug.Log("nodes " + nodeCount);
        //for loop start from 0 to the total no of nodes
        for (int i = 0; i < nodeCount; i++) {
            //Create the node list from the current node
            XmlNode xmlNode = nodeList[i];
            //get the inner text of the current node
            foundText += xmlNode.InnerText;
            //Update inner text to game object who had xml script
            TestText.text = foundText;
            Debug.Log(xmlNode.InnerText);
        }
    }
}

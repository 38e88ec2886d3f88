/*
 * Runs the game as a string state machine in gameState, built on the inherited dice and XML text
 * lookup. Each button handler changes a counter or a one-shot flag and then calls checkCHECK.
 * checkCHECK walks the states in a fixed order, shows text by setting CATnum, NODEnum and
 * IDPathNum before calling the inherited display methods, and switches scene objects on and off.
 * In play, target clicks count toward winNum, background clicks toward killNum and all clicks
 * toward overNum, and tally turns a reached limit into TimAction and the win state. Coroutines
 * time the word-by-word sentence, button hiding, Yes/No prompts and screen effects.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class actionManager : Dice
{
    public GameObject i;
    public GameObject B1;
    public GameObject B2;
    public GameObject B3;
    public GameObject B4;
    public GameObject B5;
    public GameObject BG;
    public GameObject bYES;
    public GameObject bNO;
    public GameObject bNEXT;
    public GameObject bEXIT;
    public GameObject faceAHB;
    public GameObject faceAHT;
    public GameObject faceAHN;
    public GameObject faceAHM;
    public GameObject faceAHD1;
    public GameObject faceAHD2;
    public GameObject screen0;
    public GameObject screen;
    public GameObject STAB;
    public GameObject SEX;
    public GameObject POISON;
    public GameObject SHOOT;
    public GameObject DEAD;
    public GameObject faces;
    public GameObject timeShift;
    /// <summary>
    /// updateClives walks 12 entries and shows the one at CliveCount, so this array needs at least
    /// 12 objects.
    /// </summary>
    public GameObject[] cLIVE = new GameObject[12];
    public GameObject[] ITEM = new GameObject[19];
    public GameObject confirmClick;
    public GameObject faceFlipper;
    public GameObject NetDeadUI;
    /// <summary>
    /// Each counted click lights one slot. resetPowerbars clears the first winNum or killNum slots,
    /// so each array needs at least that many entries.
    /// </summary>
    public GameObject[] greenPowerup1 = new GameObject[3];
    public GameObject[] greenPowerup2 = new GameObject[3];
    public GameObject[] greenPowerup3 = new GameObject[3];
    public GameObject[] redPowerup = new GameObject[5];

    public GameObject AH1;
    public GameObject AH2;
    public GameObject AH3;

    public Text rText;
    public string playerMove;
    public string aiMove;
    public string thisMission;
    
    /// <summary>
    /// Takes awake, welcome, welcome2, playH, win, results, results2, end, quit or start. Only
    /// Awake, checkCHECK, tally, AHClick, AHresults and the reset methods change it.
    /// </summary>
    public string gameState;
    private string statusUpdate;
    private string screenTemp;

    public bool yeses;
    public bool noes;

    /// <summary>
    /// 0 before a character is chosen, 1 right after AHClick, and 2 once the playH block has shown
    /// the three target buttons.
    /// </summary>
    public int storyPlace;

    public int stringNum;
    public int moveCount;
    public int miss;
    /// <summary>
    /// intReset does not clear it, so it keeps counting across rounds and wraps at 12 in
    /// updateClives.
    /// </summary>
    public int CliveCount;
    public float people;

    [HideInInspector]
    public int playerPoints;
    [HideInInspector]
    public int aiPoints;
    [HideInInspector]
    [SerializeField]
    public string result;

    public int itemNum;

    public float BirthMultiplier = 4f;
    private float HideMultiplier;
    public float hideTime = 1f;
    public float delayTime = .75f;

    /// <summary>
    /// Click limits checked by tally: winNum for each of the first three targets, killNum for
    /// misses and overNum for all moves together.
    /// </summary>
    public int winNum;
    public int killNum;
    public int bottomNum;
    public int overNum;
    public int cONE;
    public int cTWO;
    public int cTHREE;
    public int cFOUR;
    public int cFIVE;


    /// <summary>
    /// intReset sets gameState to start, which is then overwritten with awake. The closing
    /// checkCHECK only turns awake into welcome, because its welcome block runs before its awake
    /// block, so the first greeting appears on the next call.
    /// </summary>
    void Awake()
    {

        people = 7.7f;

        resetPowerbars();

        faceFlipper.SetActive(true);
        timeShift.SetActive(false);
        updateClives();
        hideTimFaces();
        screen.SetActive(true);


        intReset();
        hideUIButtons();
        hideButtons();
        hButtonsOff();
        gameState = "awake";
        bNEXT.SetActive(true);
        i.SetActive(false);

        checkCHECK();

        // Built once here, so resetProgress later logs these starting values, not the current
        // counts.
        statusUpdate = ("Game State " + gameState
            + ", Player " + playerPoints
            + ", AI Points " + aiPoints
            + ", String Number " + stringNum
            + ", Button1 " + cONE
            + ", Button2 " + cTWO
            + ", Button3 " + cTHREE
            + ", misses " + miss);
    }


    /// <summary>
    /// Builds a sentence one word at a time over four seconds. Each word picker runs a lookup that
    /// writes the bare word to Dialog, but randoTxt is written back in the same frame, so only the
    /// growing sentence is seen. The pickers also overwrite CATnum, NODEnum and IDPathNum. After
    /// the final two-second wait, resetText empties every word, which clears the sentence before
    /// Exit is shown again.
    /// </summary>
    public IEnumerator randoTextReader()
    {
        bEXIT.SetActive(false);
        nText();
        randoTxt = "It's time for " + n;
        Dialog.text = randoTxt;
        yield return new WaitForSeconds(1f);
        vText();
        randoTxt = randoTxt + " to " + v;
        Dialog.text = randoTxt;
        yield return new WaitForSeconds(.5f);
        av2Text();
        randoTxt = randoTxt + " " + av2;
        Dialog.text = randoTxt;
        yield return new WaitForSeconds(.5f);
        n2Text();
        randoTxt = randoTxt + " with " + n2;
        Dialog.text = randoTxt;
        yield return new WaitForSeconds(2f);
        resetText();
        Dialog.text = randoTxt;
        bEXIT.SetActive(true);

    }

    /// <summary>
    /// StartCoroutine runs the reader up to its first wait before returning, so randoTxt already
    /// holds the noun clause here, and n is the only word picked so far in this run.
    /// </summary>
    public void sentenceRandomizer()
    {
        StartCoroutine(randoTextReader());
        Dialog.text = randoTxt;
        Debug.Log(n + av + v + av + n2);
    }

    /// <summary>
    /// Looks up //allText/dialog/people/noun plus the D20 roll (0 to 19) and stores the word.
    /// </summary>
    public void nText()
    {
        rollD20();
        CATnum = 25;
        NODEnum = 3;
        IDPathNum = D20roll;
        TextUpdate();
        n = thisWord;
    }

    /// <summary>
    /// Picks a thing from dialog/things/noun0 to noun11. As with every picker, if no element
    /// matches, thisWord is unchanged and the previous lookup's text becomes the word.
    /// </summary>
    public void n2Text()
    {
        CATnum = 27;
        NODEnum = 3;
        rollD12();
        IDPathNum = D12roll;
        TextUpdate();
        n2 = thisWord;
    }

    /// <summary>
    /// Adverb entries 0 to 7 come from D8; av2Text makes the same lookup for the second adverb slot
    /// used by the sentence reader.
    /// </summary>
    public void avText()
    {
        rollD8();
        CATnum = 6;
        NODEnum = 6;
        IDPathNum = D8roll;
        TextUpdate();
        av = thisWord;
    }
    public void av2Text()
    {
        rollD8();
        CATnum = 6;
        NODEnum = 6;
        IDPathNum = D8roll;
        TextUpdate();
        av2 = thisWord;
    }

    /// <summary>
    /// Verb entries 0 to 9 come from D10; ajText likewise takes adjective entries 0 to 4 from D5.
    /// </summary>
    public void vText()
    {
        rollD10();
        CATnum = 4;
        NODEnum = 4;
        IDPathNum = D10roll;
        TextUpdate();
        v = thisWord;
    }

    public void ajText()
    {
        rollD5();
        CATnum = 5;
        NODEnum = 5;
        IDPathNum = D5roll;
        TextUpdate();
        aj = thisWord;
    }

    /// <summary>
    /// D4roll is 0 to 3, so each call shows one of B1 to B4.
    /// </summary>
    public void ButtonRythem()
    {
        rollD4();
        if (D4roll == 0)
        {
            B1.SetActive(true);
        }
        if (D4roll == 1)
        {
            B2.SetActive(true);

        }
        if (D4roll == 2)
        {
            B3.SetActive(true);
        }
        if (D4roll == 3)
        {
            B4.SetActive(true);
        }
    }

    /// <summary>
    /// CancelInvoke first stops repeated calls from stacking several schedules. InvokeRepeating
    /// takes hideTime as it stands now, as both first delay and interval, and HideDelay then rolls
    /// a new hideTime, so each pop uses the interval rolled by the one before it.
    /// </summary>
    public void buttonPop()
    {
        CancelInvoke("ButtonRythem");
        hideButtons();
        InvokeRepeating("ButtonRythem", hideTime, hideTime);
        StartCoroutine(HideDelay());
    }

    /// <summary>
    /// D6roll is 0 to 5, which picks one of these intervals in seconds.
    /// </summary>
    public void calculateHide()
    {
        // Every D6roll value from 0 to 5 is matched below, so this start value is always replaced;
        // a roll of 2 gives the shortest interval, 0.4 seconds.
        float calc = 1f;
        rollD6();
        if (D6roll == 0)
        {
            calc = .7f;
        }
        if (D6roll == 1)
        {
            calc = 1f;
        }
        if (D6roll == 2)
        {
            calc = .4f;
        }
        if (D6roll == 3)
        {
            calc = 1.25f;
        }
        if (D6roll == 4)
        {
            calc = 1.75f;
        }
        if (D6roll == 5)
        {
            calc = 1.5f;
        }
        hideTime = calc;
    }

    /// <summary>
    /// calculateHide runs before the wait, so hideTime changes at once, and all targets are hidden
    /// 2 seconds later.
    /// </summary>
    public IEnumerator HideDelay()
    {
        calculateHide();
        yield return new WaitForSeconds(2f);
        hideButtons();
    }

    public void hideButtons()
    {
        B1.SetActive(false);
        B2.SetActive(false);
        B3.SetActive(false);
        B4.SetActive(false);
        B5.SetActive(false);
    }

    public void questionTime()
    {
        StartCoroutine(questionDelay());
    }

    /// <summary>
    /// Hides the UI buttons and any screen effect first, then shows Yes and No after delayTime,
    /// which starts at 0.75 seconds.
    /// </summary>
    public IEnumerator questionDelay()
    {
        hideUIButtons();
        yield return new WaitForSeconds(delayTime);
        bYES.SetActive(true);
        bNO.SetActive(true);
    }

    public void timeShiftNow()
    {
        StartCoroutine(timeShiftFX());
    }

    public IEnumerator timeShiftFX()
    {
        Debug.Log("timeshiftstart");
        timeShift.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        timeShift.SetActive(false);
        Debug.Log("timeshiftend");
    }

    public void animateScreen()
    {
        StartCoroutine(screenFX());
    }

    /// <summary>
    /// Shows the effect named by screenTemp, which TIMdoes sets, then hides screen0 after
    /// delayTime. The effect stays on until hideUIButtons, and screen0 comes back with
    /// hideTimFaces. An unknown screenTemp only hides screen0.
    /// </summary>
    public IEnumerator screenFX()
    {

        if (screenTemp == "STAB")
        {
            STAB.SetActive(true);
        }
        if (screenTemp == "SEX")
        {
            SEX.SetActive(true);
        }
        if (screenTemp == "POISON")
        {
            POISON.SetActive(true);
            faceAHD2.SetActive(true);
        }
        if (screenTemp == "SHOOT")
        {
            SHOOT.SetActive(true);
        }
        if (screenTemp == "DEAD")
        {
            DEAD.SetActive(true);
        }
        if (screenTemp == "i")
        {
            i.SetActive(true);
        }
        yield return new WaitForSeconds(delayTime);

        screen0.SetActive(false);
    }

    /// <summary>
    /// Shared tail of every counted click: the button schedule restarts, tally may switch to win,
    /// checkCHECK acts on the state, and all targets are hidden last so that ButtonRythem brings
    /// them back one at a time.
    /// </summary>
    public void clicked()
    {
        moveCount++;
        buttonPop();
        tally();
        checkCHECK();
        hideButtons();
    }

    /// <summary>
    /// The powerbar slot is lit at the count before the increment. With winNum 3, the first three
    /// clicks light slots 0, 1 and 2, and the third raises cONE to 3, which tally reads as a win.
    /// clickTWO and clickTHREE work the same way on their own bars.
    /// </summary>
    public void clickONE()
    {
        if (cONE <= winNum)
        {
            updateGreen1();
            cONE++;
            clicked();
            Debug.Log("ClickONE");
        }
    }

    public void clickTWO()
    {
        if (cTWO <= winNum)
        {
            updateGreen2();
            cTWO++;
            clicked();
            Debug.Log("ClickTWO");
        }
    }
    public void clickTHREE()
    {
        if (cTHREE <= winNum)
        {
            updateGreen3();
            cTHREE++;
            clicked();
            Debug.Log("Click THREE");
        }
    }

    /// <summary>
    /// Has no powerbar and no limit in tally, so its clicks only add to moveCount toward overNum;
    /// clickFIVE works the same way.
    /// </summary>
    public void clickFOUR()
    {
        if (cFOUR <= winNum)
        {
            cFOUR++;
            clicked();
            Debug.Log("ClickFOUR");
        }
    }

    public void clickFIVE()
    {
        if (cFIVE <= winNum)
        {
            cFIVE++;
            clicked();
            Debug.Log("ClickFIVE");
        }
    }

    /// <summary>
    /// Counts a miss only in playH. It lights the red slot at the current miss count, then raises
    /// miss and aiPoints, and tally turns miss reaching killNum into the dead action.
    /// </summary>
    public void clickBG() //misses
    {
        if (gameState == "playH")
        {
            if (miss <= killNum)
            {
                
                updateRed();
                miss++;
                aiPoints++;
                clicked();
            }
        }
    }

    /// <summary>
    /// yeses and noes are one-shot: checkCHECK reads and clears them before it tests the state.
    /// </summary>
    public void clickY()
    {
        yeses = true;
        checkCHECK();
    }

    public void clickN()
    {
        noes = true;
        checkCHECK();
    }

    public void clickEXIT()
    {
        Application.Quit();
    }
    public void clickNEXT()
    {
        checkCHECK();
    }
    /// <summary>
    /// The three choices differ only in text entry and face. Welcome2 leaves flag false, so the
    /// playH pass inside AHClick shows no text of its own, and the chosen text stands whichever
    /// order the two calls run in.
    /// </summary>
    public void AHclick1()
    {
        chooseBabyH();
        faceAHB.SetActive(true);
        AHClick();
    }

    public void AHclick2()
    {
        AHClick();
        chooseTeenH();
        faceAHT.SetActive(true);
    }

    public void AHclick3()
    {
        AHClick();
        chooseAdultH();
        faceAHN.SetActive(true);
    }

    /// <summary>
    /// Sets storyPlace to 1, so the playH pass shows B1 to B3 once and then moves storyPlace to 2.
    /// </summary>
    public void AHClick()
    {
        screen.SetActive(false);
        hButtonsOff();
        hideUIButtons();
        storyPlace = 1;
        gameState = "playH";
        checkCHECK();
        screen0.SetActive(true);
    }

    public void AHresults()
    {
        gameState = "results";
        checkCHECK();
    }

    /// <summary>
    /// Limits are tested in a fixed order, and a later match overwrites TimAction, so if one click
    /// reaches both killNum and overNum the result is bug. tally only sets win; checkCHECK, called
    /// next in clicked, acts on it.
    /// </summary>
    public void tally()
    {
        if (cONE >= winNum)
        {
            TimAction = "stab";
            gameState = "win";
        }

        if (cTWO >= winNum)
        {
            TimAction = "sex";
            gameState = "win";
            hideTimFaces();
            faceAHM.SetActive(true);

        }
        if(cTHREE >= winNum)
        {
            TimAction = "poison";
            gameState = "win";
        }
        if (miss >= killNum)
        {
            TimAction = "dead";
            gameState = "win";
            Debug.Log("AI WINS. KillNum");
        }

        if (moveCount >= overNum)
        {
            TimAction = "bug";
            gameState = "win";
            Debug.Log("Lose. overNum.");
        }
    }
    
    /// <summary>
    /// Handles the Yes and No flags first, then tests the states from top to bottom. A block that
    /// sets a state tested further down falls into that block in the same call, as win does into
    /// results. A block that sets one tested above it, such as awake to welcome, waits for the next
    /// call.
    /// </summary>
    public void checkCHECK()
    {
        Debug.Log(gameState + "");

        if (yeses)
        {
            yeses = false;
            // Yes in welcome switches to welcome2, whose block below shows the character choice in
            // this same call.
            if(gameState == "welcome")
            {
                gameState = "welcome2";
            }
            if(gameState == "results")
            {
                questionTime();
            }
            // resetProgress runs its own checkCHECK and leaves gameState at welcome. This call
            // then carries on into the welcome block, so after a round the replay greeting and the
            // Yes/No prompt appear at once.
            if (gameState == "end")
            {
                EndText();
                resetProgress();
            }
            if(gameState == "quit")
            {
                quitText();
            }
        }

        if (noes)
        {
            noes = false;
            hideUIButtons();
            // No in welcome goes to quit, and the quit block at the end of this call shows the
            // quit text and moves on to end.
            if (gameState == "welcome")
            {
                gameState = "quit";
                flagFalse();
            }
            if (gameState == "results")
            {
                questionTime();
            }
            if (gameState == "end")
            {
                gameState = "quit";
            }
            if(gameState == "start")
            {

            }

        }

        if (gameState == "welcome")
        {
            Welcome();
            // Yes/No is offered once the greeting index reaches 7 while welcome1 texts are
            // showing.
            if (IDPathNum >= 7 && CATnum == 8)
            {
                questionTime();
            }
        }
        if(gameState == "awake")
        {
            gameState = "welcome";
        }

        if (gameState == "welcome2") //choose V
        {
            faceFlipper.SetActive(false);
            faces.SetActive(true);
            Welcome2();
            // The choice buttons are shown only while storyPlace is still 0, that is, before
            // AHClick sets it.
            if (storyPlace == 0)
            {
                hideUIButtons();
                hButtonsOn();
            }
        }
        
        if (gameState == "playH")
        {
            hideUIButtons();
            

            if (storyPlace == 1)
            {
                B1.SetActive(true);
                B2.SetActive(true);
                B3.SetActive(true);
            }
            storyPlace = 2;

            // From the first move on, flag stays true, so every later playH pass reshows mission1
            // entry 0; on the third move the text then steps on to entry 1.
            if(moveCount == 1)
            {
                flagTrue();
            }
            if (flag)
            {
                foundThem();
            }

            if (moveCount == 3)
            {
                flagTrue();
                NextStringNum();  //Go to waiting text
            }


        }
        // Stops the target schedule and shows the mission text and effect for TimAction. With flag
        // cleared, it falls into results, which this time only sets flag, and the Next button
        // shown by TIMdoes brings the result.
        if (gameState == "win")
        {
            CancelInvoke("ButtonRythem");
            hideButtons();
            flagFalse();
            WhatToDoWithH();
            TIMdoes();
            
            gameState = "results";
        }



        // results, results2 and end each act on the second pass: the first pass only flips flag,
        // and the second does the work. For example, win leaves flag false, so results waits one
        // call, then shows its text; results2 clears flag in that same call and shows NetDead on
        // the call after.
        if (gameState == "results")
        {
            if (flag)
            {
                timeShiftNow();
                CliveCount++;
                updateClives();
                ResultsTextH();
                hideUIButtons();
                hideTimFaces();
                bNEXT.SetActive(true);
                gameState = "results2";
            }
            flagTrue();
        }
        if (gameState == "results2")
        {
            if (!flag)
            {
                NetDead();
                gameState = "end";
            }
            flagFalse();
        }

        // ResultsTextH runs again here and raises countPlaythroughs once more. StartGame then
        // replaces its text with the first header, and Yes/No follows after delayTime.
        if (gameState == "end")
        {
            if (flag)
            {
                hideUIButtons();
                ResultsTextH();
                TextUpdate();
                StartGame();
                questionTime();
                NetDeadUI.SetActive(false);
            }
            flagTrue();
        }
        // Sets end, and the state of flag decides whether the end block acts on the next call.
        if (gameState == "quit")
        {
            CancelInvoke("ButtonRythem");
            hideButtons();
            bEXIT.SetActive(true);
            quitText();
            gameState = "end";
        }

    }

    /// <summary>
    /// bug plays the SHOOT effect and book shows the i object. Other values, start included, play
    /// nothing, but confirmClick and Next are shown in every case.
    /// </summary>
    public void TIMdoes()
    {
        if (TimAction == "stab")
        {
            screenTemp = "STAB";
            animateScreen();
        }
        if (TimAction == "sex")
        {
            screenTemp = "SEX";
            animateScreen();
        }

        if (TimAction == "poison")
        {
            screenTemp = "POISON";
            animateScreen();
        }

        if (TimAction == "bug")
        {
            screenTemp = "SHOOT";
            animateScreen();
        }

        if (TimAction == "book")
        {
            screenTemp = "i";
            animateScreen();
        }

        if (TimAction == "dead")
        {
            screenTemp = "DEAD";
            animateScreen();
        }

        confirmClick.SetActive(true);
        bNEXT.SetActive(true);
    }

    public void hButtonsOn()
    {
        AH1.SetActive(true);
        AH2.SetActive(true);
        AH3.SetActive(true);
    }

    public void hButtonsOff()
    {
        AH1.SetActive(false);
        AH2.SetActive(false);
        AH3.SetActive(false);
    }

    /// <summary>
    /// Also hides every screen effect object and i, not only the Yes, No, Next and Exit buttons.
    /// </summary>
    public void hideUIButtons()
    {
        bEXIT.SetActive(false);
        bNEXT.SetActive(false);
        bNO.SetActive(false);
        bYES.SetActive(false);

        STAB.SetActive(false);
        SEX.SetActive(false);
        POISON.SetActive(false);
        SHOOT.SetActive(false);
        DEAD.SetActive(false);
        i.SetActive(false);
    }
    
    /// <summary>
    /// Resets the round counters and sets both gameState and TimAction to start. CliveCount and
    /// countPlaythroughs are left as they are, so they carry across rounds.
    /// </summary>
    void intReset()
    {
        flagFalse();
        yeses = false;
        noes = false;
        itemNum = 0;
        playerPoints = 0;
        aiPoints = 0;
        stringNum = 0;
        moveCount = 0;
        cONE = 0;
        cTWO = 0;
        cTHREE = 0;
        cFOUR = 0;
        cFIVE = 0;
        miss = 0;
        Time.timeScale = 1f;
        HideMultiplier = 1f;
        hideTime = 1f;
        storyPlace = 0;
        TimAction = "start";
        gameState = "start";
    }

    void resetProgress()
    {
        resetPowerbars();

        // statusUpdate still holds the text built in Awake, so both logs print those starting
        // values.
        Debug.Log(statusUpdate);
        intReset();
        playerMove = null;
        aiMove = null;
        CancelInvoke("ButtonRythem");
        hideButtons();
        hButtonsOff();
        hideUIButtons();
        resetTexts();
        hideTimFaces();
        screen.SetActive(true);
        gameState = "start";
        Debug.Log(statusUpdate);
        Debug.Log("Local Stats Reset to Zero");

        // Set to awake so that the checkCHECK below turns it into welcome, as in Awake.
        gameState = "awake";
        bNEXT.SetActive(true);
        i.SetActive(false);

        checkCHECK();



    }

    public void resetText()
    {
        randoTxt = string.Empty;
        Dialog.text = randoTxt;
        n = string.Empty;
        n2 = string.Empty;
        v = string.Empty;
        aj = string.Empty;
        av = string.Empty;
        av2 = string.Empty;
    }

    public void hideTimFaces()
    {
        faceAHB.SetActive(false);
        faceAHT.SetActive(false);
        faceAHN.SetActive(false);
        faceAHM.SetActive(false);
        faceAHD1.SetActive(false);
        faceAHD2.SetActive(false);
        screen0.SetActive(true);

    }

    /// <summary>
    /// Hides all 12 life objects, wraps CliveCount from 12 back to 0, then shows the one at
    /// CliveCount; for example, a count raised from 11 to 12 shows cLIVE[0].
    /// </summary>
    void updateClives()
    {
        for (var i = 0; i < 12; i++)
        {
            cLIVE[i].SetActive(false);       //cycle through then turn cLIVE objects off
        }
        if(CliveCount == 12)
        {
            CliveCount = 0;
        }
        cLIVE[CliveCount].SetActive(true);   //tur cLIVE on at whatever clivecount is as it's updated.
    }

    /// <summary>
    /// Uses miss before clickBG raises it, so the first miss lights slot 0.
    /// </summary>
    public void updateRed()
    {
        redPowerup[miss].SetActive(true);
    }

    public void updateGreen1()
    {
        greenPowerup1[cONE].SetActive(true);
    }
    public void updateGreen2()
    {
        greenPowerup2[cTWO].SetActive(true);
    }
    public void updateGreen3()
    {
        greenPowerup3[cTHREE].SetActive(true);
    }



    public void resetPowerbars()
    {
        for(var i = 0; i < killNum; i++)
        {
            redPowerup[i].SetActive(false);
        }
        for(var i = 0; i < winNum; i++)
        {
            greenPowerup1[i].SetActive(false);
        }
        for (var i = 0; i < winNum; i++)
        {
            greenPowerup2[i].SetActive(false);
        }
        for (var i = 0; i < winNum; i++)
        {
            greenPowerup3[i].SetActive(false);
        }


    }

    /// <summary>
    /// Shows numbers entry 7 of resultsText at once. countPeople replaces it 2.25 seconds later
    /// with the entry for TimAction; if TimAction matches none, it uses whatever IDPathNum holds by
    /// then.
    /// </summary>
    public void NetDead()
    {
        NetDeadUI.SetActive(true);
        CATnum = 19;
        NODEnum = 12;
        IDPathNum = 7;
        TextUpdate();
        peopleCounter();
        Debug.Log("NetDead");
    }

    public void peopleCounter()
    {
        StartCoroutine(countPeople());
    }

    public IEnumerator countPeople()
    {
        yield return new WaitForSeconds(2.25f);
        if (TimAction == "dead")
        {
            IDPathNum = 7;
        }
        if (TimAction == "stab")
        {
            IDPathNum = 4;
        }
        if (TimAction == "sex")
        {
            IDPathNum = 11;
        }
        if (TimAction == "poison")
        {
            IDPathNum = 3;
        }
        if (TimAction == "book")
        {
            IDPathNum = 9;
        }
        if (TimAction == "bug")
        {
            IDPathNum = 5;
        }
        TextUpdate();
    }

}

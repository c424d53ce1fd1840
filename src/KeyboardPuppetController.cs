/*
 * Keyboard-driven puppet controller that keeps a rolling list of key codes. Awake clears the
 * inherited repeat count and builds empty lists. Each added key goes to the end, and once the list
 * is longer than 50 the oldest entry is dropped.
 */
using UnityEngine;
using System.Collections;

public class KeyboardPuppetController : PuppetController
{


    protected int mKeyboardCurrentTime;

    protected ArrayList mKeyboardCommandList;
    protected ArrayList mReducedKeyboardCommandList;

    protected int mMultiKeyTimer;

    protected int mKeyboardResetTime = 5;

    protected int mKeyboardArrayMaxLength = 50;

    void Awake()
    {
        LAST_COMMANDLENGTH = 0;
        ResetKeyCommandList();
    }

    void ResetKeyCommandList()
    {
        mKeyboardCommandList = new ArrayList();
        mReducedKeyboardCommandList = new ArrayList();
    }


    IEnumerator WaitAndCheckDoubleKeys()
    {
        yield return new WaitForSeconds(10.15f);
    }



    void AddKeyToCommandList(int aKeyCode)
    {
        mKeyboardCommandList.Add(aKeyCode);


        // With the cap at 50, adding the 51st key removes the entry at index 0, so the list keeps
        // the 50 latest keys.
        if (mKeyboardCommandList.Count > mKeyboardArrayMaxLength)
        {
            mKeyboardCommandList.RemoveAt(0);
        }
    }




}

/*
 * Coroutine helper that waits, one frame at a time, until a WWW request is done and then hands it
 * to the callback. It has to be started with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public static class Extensions
{
    public delegate void WWWCallback(WWW aWww);
    
    public static IEnumerator LoadWaitAndCall(this WWW aWww, string aLink, WWWForm aForm, WWWCallback aCallBack)
    {
        


        while (!aWww.isDone)
        {
            yield return null;
        }

        if (aCallBack != null)
        {
            aCallBack(aWww);
        }
    }

}

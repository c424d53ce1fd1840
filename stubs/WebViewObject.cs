// Stand-in for the web view plugin, a browser that can't be had here: it keeps the callback that
// Init is given and the scripts to evaluate, in order.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    public Action<string> callback;
    public readonly List<string> scripts = new List<string>();

    public void Init(Action<string> aCallback)
    {
        callback = aCallback;
    }

    public void EvaluateJS(string aScript)
    {
        scripts.Add(aScript);
    }
}

/*
 * Pair of Japanese and English strings that returns one of them according to a language mode.
 */
using UnityEngine;

/// usage :
///  [SerializeField]
///  LangText helloWorld;
///  Debug.Log (helloWorld.getText ());


public struct LangText
{
    public string Jpn;
    public string Eng;

    /// <summary>
    /// Reads the mode from PlayerPrefs on each call rather than from a GameConfigs instance.
    /// </summary>
    public string getText()
    { 
        if (LangMode.isJpnMode())
        {
            return Jpn;
        }
        return Eng;
    }

    public string getText(int langMode)
    { 
        if (LangMode.isJpnMode (langMode))
        {
            return Jpn;
        }
        return Eng;
    }
}

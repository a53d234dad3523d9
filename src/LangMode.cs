/*
 * Static language constants plus a reader that pulls the stored mode straight from PlayerPrefs,
 * falling back to Japanese when nothing is saved.
 */
using UnityEngine;

static class LangMode
{
    public const int JPN = 0;
    public const int ENG = 1;
    public const int Num = 2;

    public const string prefKey = "langMode";

    //one liners
    public static bool isJpnMode () { return getLangMode () == JPN; }
    public static bool isJpnMode (int langMode) { return  langMode == JPN; }
    public static int getLangMode () { return PlayerPrefs.GetInt(prefKey, JPN);} 
}

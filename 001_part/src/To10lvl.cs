/*
 * At Start, asks this object's SocialAchivments component for Achievement27 when Auth is 1 and
 * Crash is below 111.
 */
using UnityEngine;

[System.Serializable]
public class To10lvl : MonoBehaviour
{
    
    public To10lvl() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1 &&
            PlayerPrefs.GetInt("Crash") < 111)
            gameObject.GetComponent("SocialAchivments").SendMessage("Achievement27");
    }
}

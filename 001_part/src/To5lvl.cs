/*
 * At Start, asks this object's SocialAchivments for Achievement26 when Auth is 1 and Crash is
 * under 10; a missing Crash reads 0.
 */
using UnityEngine;

[System.Serializable]
public class To5lvl : MonoBehaviour
{
    
    public To5lvl() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1 &&
            PlayerPrefs.GetInt("Crash") < 10)
            gameObject.GetComponent("SocialAchivments").SendMessage("Achievement26");
    }
}

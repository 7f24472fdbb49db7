/*
 * Once at Start, if Auth is 1, this object's own SocialAchivments component is asked to run
 * Achievement38.
 */
using UnityEngine;

[System.Serializable]
public class Legend : MonoBehaviour
{
    
    public Legend() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1)
            gameObject.GetComponent("SocialAchivments").SendMessage("Achievement38");
    }
}

/*
 * Each collision with this cube asks the Camera object's SocialAchivments component to run
 * Achievement6, if Auth read 1 at Start.
 */
using UnityEngine;

[System.Serializable]
public class FirstCube : MonoBehaviour
{
    private bool achtrue;
    
    public FirstCube() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1)
            achtrue = true;
    }
    
    public void OnCollisionEnter(Collision collision)
    {
        if (achtrue)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement6");
    }
}

/*
 * Ten components each ask, once at Start, for one achievement numbered 28 to 37 by sending its
 * method name to the SocialAchivments component of the object named Camera. Each one checks two
 * conditions: the saved Auth preference must be 1, and the global time scale must be exactly 0.97
 * at that moment. They keep no state, so the outcome depends only on preferences and the time
 * scale set before their Start runs. Unlike Legend and the level scripts, they look up the camera
 * by name instead of using their own object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Achievement37Trigger : MonoBehaviour
{
    public Achievement37Trigger() {}
    public void Start()
    {
        // The float test is exact, so a time scale of 1 or 0.96 skips the message, as does an Auth
        // of 0 or an absent key.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement37");
    }
}

[System.Serializable]
public class Achievement28Trigger : MonoBehaviour
{
    public Achievement28Trigger() {}
    public void Start()
    {
        // Same test as Achievement37Trigger; only the message name differs.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement28");
    }
}

[System.Serializable]
public class Achievement29Trigger : MonoBehaviour
{
    public Achievement29Trigger() {}
    public void Start()
    {
        // Sends Achievement29 under those same two conditions.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement29");
    }
}

[System.Serializable]
public class Achievement30Trigger : MonoBehaviour
{
    public Achievement30Trigger() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement30");
    }
}

[System.Serializable]
public class Achievement31Trigger : MonoBehaviour
{
    public Achievement31Trigger() {}
    public void Start()
    {
        // Sends Achievement31; checked only once, when Start runs.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement31");
    }
}

[System.Serializable]
public class Achievement32Trigger : MonoBehaviour
{
    public Achievement32Trigger() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement32");
    }
}

[System.Serializable]
public class Achievement33Trigger : MonoBehaviour
{
    public Achievement33Trigger() {}
    public void Start()
    {
        // Sends Achievement33 on the identical Auth and time-scale test.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement33");
    }
}

[System.Serializable]
public class Achievement34Trigger : MonoBehaviour
{
    public Achievement34Trigger() {}
    public void Start()
    {
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement34");
    }
}

[System.Serializable]
public class Achievement35Trigger : MonoBehaviour
{
    public Achievement35Trigger() {}
    public void Start()
    {
        // Sends Achievement35 only if both conditions hold.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement35");
    }
}

[System.Serializable]
public class Achievement36Trigger : MonoBehaviour
{
    public Achievement36Trigger() {}
    public void Start()
    {
        // Sends Achievement36, the last of the ten.
        if (PlayerPrefs.GetInt("Auth") == 1 && Time.timeScale == 0.97f)
            GameObject.Find("Camera").GetComponent("SocialAchivments").SendMessage("Achievement36");
    }
}

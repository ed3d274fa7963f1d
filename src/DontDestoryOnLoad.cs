/*
 * Keeps one instance of this object alive across scene loads; any later copy, finding the static
 * slot already taken, destroys itself.
 */
using UnityEngine;

public class DontDestoryOnLoad : MonoBehaviour {

    public static DontDestoryOnLoad dontDestory;

    void Awake()
    {
        if (dontDestory == null)
        {
            DontDestroyOnLoad(gameObject);
            dontDestory = this;
        }
        else if (dontDestory != this)
        {
            Destroy(gameObject);
        }
    }
}

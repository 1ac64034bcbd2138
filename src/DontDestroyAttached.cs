using UnityEngine;

public class DontDestroyAttached : MonoBehaviour
{
    //This script was made to attach to the Canvas objestcs for Loading Screen

    private static DontDestroyAttached instance = null;

    public static DontDestroyAttached Instance {
        get { return instance; }
    }

    void Awake()
    {
        // The object is kept across scene loads before the duplicate check, so the first instance
        // survives every scene change.
        DontDestroyOnLoad(this.gameObject);

        if (instance != null && instance != this)
        {
            // A second copy that arrives with a newly loaded scene destroys itself, leaving one
            // loading-screen canvas.
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
    }
}

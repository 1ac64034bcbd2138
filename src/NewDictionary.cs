/*
 * Publishes this component through a static field that Awake sets.
 */
using UnityEngine;

public partial class NewDictionary : MonoBehaviour
{
    public static NewDictionary definitionDict;

    private void Awake()
    {
        // With several instances, the one whose Awake runs last stays.
        definitionDict = GetComponent<NewDictionary>();
    }

}

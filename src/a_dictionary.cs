using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class a_dictionary : MonoBehaviour {


    

    /// <summary>
    /// Always returns a new, empty dictionary, so callers get a count of zero and nothing to look
    /// up.
    /// </summary>
    public Dictionary<string, string> Six_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>(); 
        return triviaDictionary;
        
    }

}

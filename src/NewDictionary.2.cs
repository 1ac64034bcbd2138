using System.Collections.Generic;
using UnityEngine;

public partial class NewDictionary : MonoBehaviour
{
    /// <summary>
    /// Shared across all instances and scenes because it is static; entries persist until the
    /// domain reloads.
    /// </summary>
    public static Dictionary<string, string> bio_definitions = new Dictionary<string, string>();
}

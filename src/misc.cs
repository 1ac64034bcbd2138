/*
 * Empties the serialized input field whenever GetInput is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class misc : MonoBehaviour
{
    [SerializeField]
    private InputField input;
    public void GetInput(string bio_term)
    {
        input.text = string.Empty;
    }
    void Awake()
    {
    }
 
}

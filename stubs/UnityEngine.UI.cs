// Stand-in for Unity's UI, scene manager and Ads namespaces: just the members the scripts call.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.black;
    }

    public class Image : Component
    {
        public float fillAmount = 1f;
    }

    public class Toggle : Component
    {
        public bool isOn;
    }

    public class InputField : Component
    {
        string value = string.Empty;

        public readonly OnChangeEvent onValueChanged = new OnChangeEvent();

        /// <summary>True from a tap on the field (ActivateInputField) until a tap elsewhere.</summary>
        public bool isFocused { get; private set; }

        /// <summary>Setting a new text fires onValueChanged, as typing does.</summary>
        public string text
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;
                onValueChanged.Invoke(value);
            }
        }

        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { isFocused = false; }

        public class OnChangeEvent
        {
            event Action<string> calls;
            public void AddListener(Action<string> call) { calls += call; }
            public void RemoveAllListeners() { calls = null; }
            internal void Invoke(string value) { if (calls != null) calls(value); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is loaded at the start of the next frame; isDone is then true.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return PlayerLoop.LoadAsync(sceneName); }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Only the namespace is used by the scripts.</summary>
    public static class Advertisement { }
}

using System.Collections.Generic;
using UnityEngine;


public class MyLog1 : MonoBehaviour
{
    string myLog;              //Log reason
    string myStackTrace;    //Log trace
    string newString;

    List<string> myLogQueue = new List<string>();      //this queue is for show our Log


    /// <summary>
    /// One style is reused for every OnGUI call instead of being built each frame.
    /// </summary>
    GUIStyle logTextStyle = new GUIStyle();

    void OnEnable()      
    {
        Application.logMessageReceived += HandleLog;

    }

    void OnDisable()
    {
        Application.logMessageReceived -= HandleLog;
    }

    //this function in call every new error or log
    void HandleLog(string logString, string stackTrace, LogType type)      
    {


        myLog = logString;
        myStackTrace = stackTrace;
        // Each entry puts the log type in brackets, then the message, then its stack trace on the
        // next line.
        newString = "\n [" + type + "] : " + myLog + "\n" + myStackTrace;       //"\n" this mean add new line
        myLogQueue.Add(newString);
        // Keeps only the latest 4 entries, so the oldest is dropped when a fifth arrives.
        if (myLogQueue.Count > 4)       //this section is for delete old error or log if count past 4  (you can cahnge 4 to what you want)
        {
            myLogQueue.RemoveAt(0);     //delete old log
        }

        // The displayed text is rebuilt from the queue on every message, so it always matches the
        // kept entries.
        myLog = string.Empty;
        foreach (string mylog in myLogQueue)        //this line add all logs to new string
        {
            myLog += mylog;
        }

    }

    void OnGUI()       //show our logs on screen
    {
        logTextStyle.fontSize = 20;
        logTextStyle.normal.textColor = Color.white;
        logTextStyle.alignment = TextAnchor.UpperLeft;
        logTextStyle.wordWrap = true;
        // The box fills the whole screen and is drawn on top of the scene every GUI pass while
        // this script is enabled.
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), myLog, logTextStyle);        //this line shows our logs on screen
    }


}

/*
 * When it wakes, caps the frame rate at 30 with vSync off so the cap applies, turns anti-aliasing
 * off, sets shadow cascades and distance, and uses -1 to keep the screen from sleeping.
 */
using UnityEngine;

public class qualitySettings : MonoBehaviour{

	void Awake(){
        int quality = QualitySettings.GetQualityLevel();
        // Because the level read above is replaced by 5, the second branch applies 2 cascades and
        // a shadow distance of 70.
        quality = 5;
        Application.targetFrameRate = 30;
        QualitySettings.vSyncCount = 0;
		QualitySettings.antiAliasing = 0;
        if (quality==0)
        {
            QualitySettings.shadowCascades = 0;
            QualitySettings.shadowDistance = 15;           
        }
        else if(quality==5)
        {
            QualitySettings.shadowCascades = 2;
            QualitySettings.shadowDistance = 70;
        }
        Screen.sleepTimeout = -1;
    }
}

/*
 * Asks the user to confirm, then marks all saved data for deletion and quits. StPlayerPrefs
 * deletes the data on the next start.
 */
using UnityEngine;

namespace xLib.Tool.Button
{
    public class ButtonReset : MonoBehaviour
    {
        public void TryReset()
        {
            // The accept callback is set before the window opens, so a quick confirm reaches
            // OnAccept.
            MnPopup.onAcceptWindow = () => { OnAccept(); };
            Singleton<MnPopup>.ins.ShowWindow();
            Singleton<MnPopup>.ins.textHeaderWindow.text = MnLocalize.Get("Warning");
            Singleton<MnPopup>.ins.textInfoWindow.text = MnLocalize.Get("AllDataWillBeDeleted");
        }

        public void OnAccept()
        {
            PlayerPrefs.SetInt("xResetAll", 1);
            // The flag is flushed to disk before quitting so it is still there at the next start.
            PlayerPrefs.Save();
            Application.Quit();
        }
    }
}

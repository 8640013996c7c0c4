/*
 * OpenLinkJSPlugin opens the address stored in link with Application.OpenURL.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class Link : MonoBehaviour
{ 
    [DllImport("__Internal")]
    private static extern void openWindow(string url);

    public string link;

    public void OpenLinkJSPlugin()
    {
        Application.OpenURL(link);
    }
}

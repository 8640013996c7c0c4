/*
 * Passes each value unchanged to the mixer parameter VolMaster, VolSfx or VolMusic, so the
 * caller's range must match the units those mixer parameters use.
 */
using UnityEngine.Audio;
using UnityEngine;

public class MixLevels : MonoBehaviour
{
    public AudioMixer MainAudioMixer;

    // Use this for initialization
    void Start ()
    {
		
	}

    public void SetMasterLevel(float MasterLevel)
    {
        MainAudioMixer.SetFloat("VolMaster", MasterLevel);
    }

    public void SetSfxLevel(float sfxLevel)
    {
        MainAudioMixer.SetFloat("VolSfx", sfxLevel);
    }

    public void SetMusicLevel(float musicLevel)
    {
        MainAudioMixer.SetFloat("VolMusic", musicLevel);
    }
}

/*
 * Plays looping background music and one-shot sounds by resource path, caching the clips it loads
 * and remembering paths that failed. Every request runs as a coroutine that first resolves its
 * clip through GetSound_Impl, which checks the failed list, then the cache, and otherwise waits on
 * ManagerResource before caching the result. The caller reads the clip from a CoroutineParam it
 * passed in. Update copies the "MusicSet" and "SoundSet" preferences into musicEnable and
 * soundEnable every frame, and these mute the music source and the tracked per-object sources.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Core.Managers;

/// <summary>
/// Each value is mapped to a resource path in Initialize; PlaySound(UISound) ignores any value
/// without a mapping.
/// </summary>
public enum UISound {
    UI_Button_Click,
    UI_Click_Enter,
    UI_Close_Panel,
    UI_Military_Upgrade
}

public class ManagerSound : ToolSingleton<ManagerSound> {
    AudioSource _backgroundMusic;
    List<AudioSource> mSceneSounds = new List<AudioSource>();
    /// <summary>
    /// Paths whose load gave null are listed here and are never requested again.
    /// </summary>
    List<string> _emptySounds = new List<string>();
    Dictionary<string, AudioClip> _sounds = new Dictionary<string, AudioClip>();
	//声音是否开启
	bool _soundEnable = true;
    public bool soundEnable
    {
        get { return _soundEnable; }
        set
        {
            // Returning early when nothing changed matters because Update assigns this property
            // every frame.
            if (_soundEnable == value)
                return;
            _soundEnable = value;
            while (mSceneSounds.Remove(null)) ;
            foreach (var snd in mSceneSounds)
            {
                if (_soundEnable)
                    snd.mute = false;
                else
                    snd.mute = true;
            }
        }
    }
    bool _musicEnable = true;
    public bool musicEnable
    {
        get { return _musicEnable; }
        set
        {
            if (_musicEnable == value)
                return;
            _musicEnable = value;
            if (_backgroundMusic != null)
                _backgroundMusic.mute = !_musicEnable;
        }
    }
    Dictionary<UISound, string> _uiSounds = new Dictionary<UISound, string>();
    public override void Awake() {
        base.Awake();
        Initialize();
    }
    public void Initialize() {
        // Clearing first lets Initialize be called again without Add throwing on keys that already
        // exist.
        _uiSounds.Clear();
        _uiSounds.Add(UISound.UI_Button_Click, "Sound/ui/button");
        _uiSounds.Add(UISound.UI_Click_Enter, "Sound/ui/button2");
        _uiSounds.Add(UISound.UI_Close_Panel, "Sound/ui/panelclose");
        _uiSounds.Add(UISound.UI_Military_Upgrade, "Sound/ui/upgrade");
    }
    Coroutine GetSound(string name, CoroutineParam param) {
        return CoroutineManager.StartCoroutine(GetSound_Impl(name, param));
    }
    /// <summary>
    /// On success the clip is written to param.param; when the path is on the failed list or the
    /// load gives null, param.param is not assigned.
    /// </summary>
    IEnumerator GetSound_Impl(string soundName, CoroutineParam param) {
        if (_emptySounds.Contains(soundName)) {
            yield break;
        }
        AudioClip audio = null;
        if (_sounds.ContainsKey(soundName)) {
            audio = _sounds[soundName];
        } else {
            CoroutineParam audioParam = new CoroutineParam();
            yield return ManagerResource.GetInstance().LoadResource(soundName, audioParam);
            audio = (AudioClip)audioParam.param;
            if (audio == null) {
                _emptySounds.Add(soundName);
                yield break;
            } else {
                // A second check is needed because another coroutine may have cached the same path
                // during the yield above, and Add would throw on the duplicate key.
                if (!_sounds.ContainsKey(soundName)) {
                    _sounds.Add(soundName, audio);
                }
            }
        }
        param.param = audio;
    }
    /// <summary>
    /// 设置背景声音
    /// </summary>
    public void SetBackgroundMusic(string sound) {
        CoroutineManager.StartCoroutine(SetBackgroundMusic_impl(sound));
    }
    IEnumerator SetBackgroundMusic_impl(string sound) {
        CoroutineParam param = new CoroutineParam();
        yield return GetSound(sound, param);
        AudioClip audio = (AudioClip)param.param;
        if (audio == null) {
            yield break;
        }
        // The old music object is destroyed only after the new clip has loaded, so a failed load
        // leaves the current music playing.
        if (_backgroundMusic != null) {
            GameObject.Destroy(_backgroundMusic.gameObject);
        }
        var go = new GameObject("BackgroundMusic");
        _backgroundMusic = go.AddComponent<AudioSource>();
        _backgroundMusic.rolloffMode = AudioRolloffMode.Linear;
        _backgroundMusic.clip = audio;
        _backgroundMusic.volume = 1;
        _backgroundMusic.loop = true;
        // The new source takes the current music setting, so music started while disabled stays
        // silent until it is enabled.
        _backgroundMusic.mute = !_musicEnable;
        _backgroundMusic.Play();
    }

    /// <summary>
    /// 播放UI声音
    /// </summary>
    public void PlaySound(UISound sound) {
        if (!_uiSounds.ContainsKey(sound))
            return;
        PlaySound(_uiSounds[sound]);
    }
    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound(string sound, GameObject gameObject = null) {
        CoroutineManager.StartCoroutine(PlaySound_impl(sound, gameObject));
    }
    IEnumerator PlaySound_impl(string sound, GameObject gameObject) {
        CoroutineParam param = new CoroutineParam();
        yield return GetSound(sound, param);
        AudioClip audio = (AudioClip)param.param;
        // The enable check comes after loading, so a clip requested while sound is off is still
        // cached for later.
        if (audio == null || !soundEnable) {
            yield break;
        }
        if (gameObject != null) {
            GameObject soundObject = new GameObject("Sound");
            soundObject.transform.parent = gameObject.transform;
            soundObject.transform.localScale = Vector3.one;
            soundObject.transform.localPosition = Vector3.zero;
            soundObject.transform.localEulerAngles = Vector3.zero;
            AudioSource audioSource = soundObject.AddComponent<AudioSource>();
            mSceneSounds.Add(audioSource);
            audioSource.loop = false;
            audioSource.clip = audio;
            audioSource.volume = 1;
            audioSource.Play();
            // The object is destroyed 0.1 s after the clip ends; a 2.0 s clip is removed after 2.1
            // s.
            GameObject.Destroy(soundObject, audio.length + 0.1f);
        } else {
            // Sounds with no parent object are played through NGUITools and never enter
            // mSceneSounds, so changing soundEnable does not mute them once started.
            NGUITools.PlaySound(audio);
        }
    }

    void Update() {
        // A missing preference defaults to 1, so music and sound start enabled; any value above 0
        // counts as on.
        musicEnable = PlayerPrefs.GetInt("MusicSet", 1) > 0 ? true : false;
        soundEnable = PlayerPrefs.GetInt("SoundSet", 1) > 0 ? true : false;
    }
}

/*
 * Keeps a settings panel's music and sound toggles, steering-type and steering-position toggles,
 * sensitivity slider and language button in step with preferences held by SoundManager and
 * DataManager. On enable it copies the stored values into the controls first and only then
 * subscribes the handlers. On disable it drops those runtime listeners, so enabling the panel
 * again does not stack duplicates. A control or position change also asks a running GameController
 * to refresh through mUpdate.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;

public class Settings : MonoBehaviour {

	public Toggle musicToggle;
    public Toggle soundToggle;
    public Toggle[] controlToggles;
    public Toggle[] positionToggles;
    public Slider sensitivityControl;

    public SimpleContainerButton languageButton;

    void OnEnable(){
        musicToggle.isOn = CustomUnitySingletonPersistent<SoundManager>.Instance.musicEnabled;
        musicToggle.onValueChanged.AddListener(updateMusic);

        soundToggle.isOn = CustomUnitySingletonPersistent<SoundManager>.Instance.soundEnabled;
        soundToggle.onValueChanged.AddListener(updateSound);

        for(int j = 0; j < controlToggles.Length; j++){ //Pongo turnos de control
            controlToggles[j].isOn = (j == DataManager.Instance.persistentObject.steerType);
            // Each lambda needs its own copy of j; capturing j directly would leave every closure
            // seeing the loop's final value, controlToggles.Length.
            int index = j;
            controlToggles[j].onValueChanged.AddListener((bool a) => { updateControlToggles(index); });
        }

        for(int j = 0; j < positionToggles.Length; j++){
            positionToggles[j].isOn = (j == DataManager.Instance.persistentObject.steerPosition);
            int index = j;
            positionToggles[j].onValueChanged.AddListener((bool a) => { updatePositionToggles(index); });
        }

        if(sensitivityControl != null){
            sensitivityControl.value = DataManager.Instance.persistentObject.steerSensitivity;
            sensitivityControl.onValueChanged.AddListener(updateSensitivity);
        }

        // The language button is updated only when local data is loaded and holds strings for the
        // current language; otherwise it keeps whatever it showed before.
        if(CustomUnitySingletonPersistent<LocalDataManager>.Instance.isDataLoaded == true){
            if(CustomUnitySingletonPersistent<LocalDataManager>.Instance.localData.localizationStrings.ContainsKey(DataManager.Instance.persistentObject.currentLanguage)){
                languageButton.icon.sprite = CustomUnitySingleton<UserInterface>.Instance.flagSprites[DataManager.Instance.persistentObject.currentLanguage];
                languageButton.title.text = CustomUnitySingletonPersistent<LocalDataManager>.Instance.localData.localizationStrings[DataManager.Instance.persistentObject.currentLanguage]["LanguageName"];
            }
        }
    }

    void OnDisable(){
        // RemoveAllListeners clears only listeners added at runtime, so handlers wired in the
        // inspector stay attached.
        musicToggle.onValueChanged.RemoveAllListeners();
        soundToggle.onValueChanged.RemoveAllListeners();
        foreach(Toggle toggle in controlToggles) toggle.onValueChanged.RemoveAllListeners();
        foreach(Toggle toggle in positionToggles) toggle.onValueChanged.RemoveAllListeners();
        if(sensitivityControl != null) sensitivityControl.onValueChanged.RemoveAllListeners();
    }

    public void updateMusic(bool newValue){
        // The handler reads musicToggle.isOn instead of newValue; they match when the toggle
        // itself raises the event.
        CustomUnitySingletonPersistent<SoundManager>.Instance.musicEnabled = musicToggle.isOn;
    }
    public void updateSound(bool newValue){
        CustomUnitySingletonPersistent<SoundManager>.Instance.soundEnabled = soundToggle.isOn;
    }

    public void resetProgress(){
        DataManager.Instance.resetProgress();
    }

    public void resetTransactions(){
    }

    /// <summary>
    /// The handler runs for both on and off events, but only a toggle turning on stores its index.
    /// For example, selecting toggle 2 stores steerType = 2, and the off event of the previous
    /// toggle changes nothing.
    /// </summary>
    public void updateControlToggles(int index){
		print("valor " + index);
        if(controlToggles[index].isOn == true){
            print("cambio de imput");
            DataManager.Instance.persistentObject.steerType = index;

            if(CustomUnitySingleton<GameController>.hasInstance){
                CustomUnitySingleton<GameController>.Instance.mUpdate();
            }
        }
    }

    public void updatePositionToggles(int index){
        if(positionToggles[index].isOn == true){
            DataManager.Instance.persistentObject.steerPosition = index;

            if(CustomUnitySingleton<GameController>.hasInstance){
                CustomUnitySingleton<GameController>.Instance.mUpdate();
            }
        }
    }

    public void updateSensitivity(float value){
        // The slider value is stored unchanged, so its range is whatever the slider allows.
        DataManager.Instance.persistentObject.steerSensitivity = value;
    }
}

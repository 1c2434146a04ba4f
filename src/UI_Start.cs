/*
 * Drives the on-screen buttons and panels. It hides collected entries at start using PlayerPrefs
 * flags, spawns a pokeball at the camera position, and swaps the visible button sets when the
 * tablet or the collection panel opens or closes. Opening and closing the tablet share the
 * _allowPress flag, which is cleared on each press and restored 0.5 seconds later. The collection
 * shows one card at a time, and the selected index wraps within 0 to 8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_Start : MonoBehaviour {

    public GameObject[]     uiPokemons;

    public Transform        cameraTransform;

    public TabletScript     tabletScript;

    public GameObject[]     tutorialObjects;

    public GameObject       buttonOpenRadar;

    public GameObject       buttonCloseRadar;

    public GameObject       buttonPokeball;

    public GameObject       pokeballPrefab;

    public GameObject[]     pokemonsCards;

    public GameObject       buttonCollection;

    public GameObject       buttonCloseCollection;

    public GameObject       resetObject;

    public GameObject       menuGO;

    private int             _selectedCardNumber = 0;

    private bool            _allowPress = true;

    private void Awake() {
        for (int i = 0; i < uiPokemons.Length; i++) {
            // Keys are "Pokemon" plus the array index. A stored 1 hides that entry, and a missing
            // key reads as 0, so the entry stays visible.
            if (PlayerPrefs.GetInt("Pokemon" + i) == 1) {
                uiPokemons[i].SetActive(false);
            }
            
        }
    }

    public void Action_ThrowPokeball() {
        Instantiate(pokeballPrefab, cameraTransform.position, Quaternion.identity);
    }

    public void Action_Reset() {
        resetObject.SetActive(!resetObject.activeSelf);
    }

    public void Action_OpenTablet() {

        if (!_allowPress) {
            return;
        }

        // While this is false, both tablet actions return early. This ignores repeated taps until
        // the delayed reset runs.
        _allowPress = false;

        foreach (GameObject obj in tutorialObjects) {
            obj.SetActive(false);
        }

        tabletScript.API_Open();

        buttonCloseRadar.SetActive(true);
        buttonOpenRadar.SetActive(false);
        buttonPokeball.SetActive(false);
        buttonCollection.SetActive(false);

        // Invoke finds the method by its name string, so renaming _RessetAllowPress without
        // updating this string leaves presses blocked, with no compile error.
        Invoke("_RessetAllowPress", 0.5f);
    }

    public void Action_CloseTablet() {

        if (!_allowPress) {
            return;
        }

        _allowPress = false;

        tabletScript.API_Close();

        buttonOpenRadar.SetActive(true);
        buttonPokeball.SetActive(true);
        buttonCollection.SetActive(true);
        buttonCloseRadar.SetActive(false);

        Invoke("_RessetAllowPress", 0.5f);

    }

    private void _RessetAllowPress() {
        _allowPress = true;
    }
    public void Action_Collection() {
        buttonOpenRadar.SetActive(false);
        buttonPokeball.SetActive(false);
        buttonCollection.SetActive(false);
        buttonCloseCollection.SetActive(true);

        menuGO.SetActive(true);

        for (int i = 0; i < pokemonsCards.Length; i++) {
            pokemonsCards[i].SetActive(false);
        }

        // The card chosen during the last visit is shown again, since _selectedCardNumber is kept
        // across visits.
        pokemonsCards[_selectedCardNumber].SetActive(true);

    }

    public void Action_CloseCollection() {
        buttonOpenRadar.SetActive(true);
        buttonPokeball.SetActive(true);
        buttonCollection.SetActive(true);
        buttonCloseCollection.SetActive(false);

        menuGO.SetActive(false);
        
    }

    public void Action_Left() {
        
        if (_selectedCardNumber > 0) {
            _selectedCardNumber--;
        }
        else {
            // Pressing Left at index 0 jumps to 8, so pokemonsCards needs at least nine entries to
            // avoid an index out of range.
            _selectedCardNumber = 8;
        }

        for (int i = 0; i < pokemonsCards.Length; i++) {
            pokemonsCards[i].SetActive(false);
        }

        pokemonsCards[_selectedCardNumber].SetActive(true);

    }

    public void Action_Right() {

        // Pressing Right steps up to 8 and then wraps, so 7 goes to 8, and 8 goes back to 0.
        if (_selectedCardNumber < 8) {
            _selectedCardNumber++;
        }
        else {
            _selectedCardNumber = 0;
        }

        for (int i = 0; i < pokemonsCards.Length; i++) {
            pokemonsCards[i].SetActive(false);
        }

        pokemonsCards[_selectedCardNumber].SetActive(true);

    }


}

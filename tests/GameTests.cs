/*
 * Each test gets a new instance and so a freshly built scene, drives UI_Start's Action methods
 * directly, and checks which objects are active. The stub's static scene list and saved ints are
 * never cleared between tests, but Find returns the newest active match, so lookups reach this
 * test's objects.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class GameTests {

    private UI_Start ui = Program.Scene();

    [Fact]
    public void BackgroundShowsPlayingCamera() {
        Material material = GameObject.Find("Background").GetComponent<Renderer>().material;
        Assert.True(Assert.IsType<WebCamTexture>(material.mainTexture).isPlaying);
    }

    [Fact]
    public void CaughtCreatureIsHidden() {
        // Set before rebuilding, since the first scene's Awake has already run.
        PlayerPrefs.SetInt("Pokemon2", 1);
        ui = Program.Scene();
        Assert.False(ui.uiPokemons[2].activeSelf);
        Assert.True(ui.uiPokemons[1].activeSelf);
    }

    [Fact]
    public void ThrowPutsBallAtCamera() {
        ui.Action_ThrowPokeball();
        // Vector3 is a struct, so this compares x, y and z by value.
        Assert.Equal(ui.cameraTransform.position, GameObject.Find("PokeballPrefab(Clone)").transform.position);
    }

    [Fact]
    public void ResetTogglesObject() {
        ui.Action_Reset();
        Assert.True(ui.resetObject.activeSelf);
        ui.Action_Reset();
        Assert.False(ui.resetObject.activeSelf);
    }

    [Fact]
    public void TabletOpensThenClosesOnceGuardLifts() {
        ui.Action_OpenTablet();
        AssertActive(true, ui.tabletScript.gameObject, ui.buttonCloseRadar);
        AssertActive(false, ui.tutorialObjects[0], ui.buttonOpenRadar, ui.buttonPokeball, ui.buttonCollection);
        // A close straight after opening is expected to leave the tablet open; the one-second
        // sleep must outlast that guard.
        ui.Action_CloseTablet();
        Assert.True(ui.tabletScript.gameObject.activeSelf);
        Thread.Sleep(1000);
        ui.Action_CloseTablet();
        AssertActive(false, ui.tabletScript.gameObject, ui.buttonCloseRadar);
        AssertActive(true, ui.buttonOpenRadar, ui.buttonPokeball, ui.buttonCollection);
    }

    [Fact]
    public void CollectionShowsOneCardAndPagesWithWrap() {
        ui.Action_Collection();
        AssertActive(false, ui.buttonOpenRadar, ui.buttonPokeball, ui.buttonCollection);
        AssertActive(true, ui.buttonCloseCollection, ui.menuGO);
        AssertShown(0);
        ui.Action_Left();
        // Left from the first of nine cards wraps to index 8, and reopening keeps that page.
        AssertShown(8);
        ui.Action_CloseCollection();
        AssertActive(false, ui.buttonCloseCollection, ui.menuGO);
        AssertActive(true, ui.buttonOpenRadar, ui.buttonPokeball, ui.buttonCollection);
        ui.Action_Collection();
        AssertShown(8);
        ui.Action_Right();
        AssertShown(0);
    }

    private void AssertShown(int card) {
        // Single fails unless exactly one card is active; Same then checks it is the expected one.
        Assert.Same(ui.pokemonsCards[card], Assert.Single(ui.pokemonsCards, c => c.activeSelf));
    }

    private static void AssertActive(bool active, params GameObject[] objects) {
        Assert.All(objects, obj => Assert.Equal(active, obj.activeSelf));
    }
}

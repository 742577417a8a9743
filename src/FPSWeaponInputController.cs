/*
 * Receives on-screen button presses and turns them into state the weapon code reads. Fire stays
 * true between press and release, while zoom and crouch are toggles. Purchases go straight to the
 * weaponselector found in Start, and the last started instance is exposed through _instance.
 */
using UnityEngine;
using UnityEngine.Events;

public class FPSWeaponInputController : MonoBehaviour {
    public bool isFirePressed = false; 
    public bool isZoomPressed = false;
    public bool isCrouched = false;
    public static FPSWeaponInputController _instance;
    public UnityEvent m_MyEvent;
    playercontroller _playercontroller;
    public GameObject SitBtn;
    public GameObject StandBtn;
    public weaponselector _WeaponInventery;
    void Start () {
        _playercontroller = FindObjectOfType(typeof(playercontroller)) as playercontroller;
        _WeaponInventery = FindObjectOfType(typeof(weaponselector))as weaponselector;

        if (m_MyEvent == null)
        { m_MyEvent = new UnityEvent(); }
        _instance = this;

    }

    public void ZoomPressed()
    {
        // Listeners on m_MyEvent are invoked after the toggle, so they read the new zoom state.
        isZoomPressed = !isZoomPressed;
        m_MyEvent.Invoke();
    }
    public void FirePressed()
    {
        isFirePressed = true;
    }
    public void FirePUnressed() {
        isFirePressed = false;
    }
    public void Crouched() {
        isCrouched = !isCrouched;

        // When crouched, the Stand button is shown and Sit is hidden, so only the action that
        // undoes the current pose is offered.
        if (isCrouched) {
            StandBtn.SetActive (true);
            SitBtn.SetActive (false);
        } else {
            SitBtn.SetActive (true);
            StandBtn.SetActive (false);
        }
    }
    public void ResetInput()
    {
        // Crouch is left as it is; only fire and zoom are cleared.
        isFirePressed = false;
        isZoomPressed = false;
    }
    public void PurchaseBullet() {
        _WeaponInventery.PickAmmo(1,10);
    }

    public void PurchaseGernades()
    {
        _WeaponInventery.grenade += 10;
    }
}

/*
 * Plays the named clip on this object's Animation component when asked.
 */
using UnityEngine;

public class WeaponDemoAnimtion : MonoBehaviour {

    public string DemoAnimation;

    public void PlayDemoAnimation() {

        GetComponent<Animation>().Play(DemoAnimation);
    }
}

/*
 * Pauses the game behind a no-network panel, or resumes and hides it, and reports whether the
 * device has any network route. Awake stores the latest instance in a static field for other
 * scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Connectionavailabilty : MonoBehaviour
{
	public static Connectionavailabilty share;

	public GameObject NonetworkPanel;

	private void Awake()
	{
		Connectionavailabilty.share = this;
	}

	private void Start()
	{
	}

	public void ShowNonetworkPanel()
	{
		Time.timeScale = 0f;
		NonetworkPanel.SetActive(true);
	}

	public void CloseNonetworkPanel()
	{
		Time.timeScale = 1f;
		NonetworkPanel.SetActive(false);
	}

	public bool InternetConectionAvailable()
	{
		bool result = false;
		// Any carrier or local-network route counts as available, even without real internet
		// access.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			result = false;
		}
		else if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			result = true;
		}
		return result;
	}
}

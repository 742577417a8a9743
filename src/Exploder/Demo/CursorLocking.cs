/*
 * Keeps the cursor lock in step with the LockCursor flag every frame, with keys to lock and unlock
 * it, and publishes the result in the static IsLocked. The static Lock and Unlock reach the
 * component through instance, so an instance must have run Awake first; the last one to wake is
 * used.
 */
using UnityEngine;
using Exploder.Utils;
using UnityEngine.SceneManagement;

namespace Exploder.Demo
{
    public class CursorLocking : MonoBehaviour
    {

        public bool LockCursor;
        public KeyCode LockKey;
        public KeyCode UnlockKey;

        public static bool IsLocked;
        static CursorLocking instance;

        void Awake()
        {
            instance = this;
        }

        // Update is called once per frame
        void Update()
        {
            if (LockCursor)
                Lock();
            else
                Unlock();

            // IsLocked is read before the key checks, so a key press shows up in it on the
            // following frame.
            IsLocked = Compatibility.IsCursorLocked();

            if (Input.GetKeyDown(LockKey))
                Lock();

            if (Input.GetKeyDown(UnlockKey))
                Unlock();

            if (!Compatibility.IsCursorLocked())
                Compatibility.SetCursorVisible(true);
        }

        public static void Lock()
        {
            Compatibility.LockCursor(true);
            Compatibility.SetCursorVisible(false);
            instance.LockCursor = true;
        }

        public static void Unlock()
        {
            Compatibility.LockCursor(false);
            Compatibility.SetCursorVisible(true);
            instance.LockCursor = false;
        }
    }
}

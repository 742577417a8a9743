// Stand-in for Exploder.Utils.Compatibility: locks and shows the cursor through the engine's Cursor.
using UnityEngine;

namespace Exploder.Utils
{
    public static class Compatibility
    {
        public static void LockCursor(bool lockCursor)
        {
            Cursor.lockState = lockCursor ? CursorLockMode.Locked : CursorLockMode.None;
        }

        public static void SetCursorVisible(bool visible)
        {
            Cursor.visible = visible;
        }

        public static bool IsCursorLocked()
        {
            return Cursor.lockState == CursorLockMode.Locked;
        }
    }
}

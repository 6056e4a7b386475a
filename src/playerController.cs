/*
 * Holds player state as static flags, which the example and tests set and read directly.
 */
using UnityEngine;

namespace Level2
{
    public class playerController : MonoBehaviour
    {
        #region Public Vars
        public static bool onGround;
        public static bool jump;
        public static bool isPlayerDead;
        #endregion
    }
}

/*
 * Shows an on-screen jump button and turns presses on it into jump requests through static fields
 * on playerController. Start places the texture in a screen corner. Update sets
 * playerController.jump for any touch on the texture while playerController.onGround is true. It
 * then hides the button while time is paused or the player is dead. A mouse drag on this object
 * makes the same request.
 */
using UnityEngine;
namespace Level2
{
    public class JumpScript : MonoBehaviour
    {
        #region Public Vars

        public GUITexture texture;

        #endregion

        #region Private Vars

        private GameObject player;

        #endregion

        #region Monobehaviour Methods

        void Start()
        {
            player = GameObject.Find("player");
            // 100x100 pixels, 5 pixels in from the right and bottom edges; on an 800-pixel-wide
            // screen x is 695.
            texture.pixelInset = new Rect(Screen.width - 5 - 100, 5, 100, 100);
        }

        #endregion

        #region Monobehaviour Methods

        // Update is called once per frame
        void Update()
        {
            // Several touches on the button in one frame just set the same flag again.
            foreach (Touch t in Input.touches)
            {
                if (texture.HitTest(t.position))
                {
                    if (playerController.onGround)
                    {
                        playerController.jump = true;
                    }
                }
            }
            // Paused state is checked first, so the button hides at timeScale 0 even if the player
            // is alive.
            if (Time.timeScale == 0)
            {
                texture.enabled = false;
            }
            else
            {
                if (playerController.isPlayerDead == true)
                {
                    texture.enabled = false;
                }
                else
                {
                    texture.enabled = true;
                }
            }
        }
        /// <summary>
        /// Unity calls this each frame while the mouse is held after a press on this object's
        /// collider.
        /// </summary>
        void OnMouseDrag()
        {
            if (playerController.onGround)
            {
                playerController.jump = true;
            }
            
        }
        #endregion
    }
}

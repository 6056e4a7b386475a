/*
 * Keeps a guard within a fixed x range and moves it horizontally toward the object named "player",
 * only while the static onDuty flag is set. Each frame Update first lifts the guard back up if it
 * has dropped below yheight. It then works out which edge limits apply and picks a direction
 * toward the player, cancelling it at an edge. Finally it moves, switching to maxspeed once
 * getdistance reports the player within 5 units.
 */
using UnityEngine;

namespace Level2
{
    public class GuardPlatformController : MonoBehaviour
    
        {
        #region Private Vars 
        private Transform player;
        private int side;
        private bool donotmoveright;
        private bool donotmoveleft;
        #endregion

        #region Public Vars
        /// <summary>
        /// Static, so one value is shared by every guard; while false, Update does nothing and the
        /// guard stays where it is.
        /// </summary>
        public static bool onDuty = true;
        #endregion

        #region Monobehaviour Vars
        /// <summary>
        /// World-space bounds: a floor for y and the allowed x range from xlower to xhigher.
        /// </summary>
        float yheight = -1.904687f;
        float xlower = 25.6f;
        float xhigher = 36.3f;
        #endregion

        float maxspeed = 10f;
        float speed = 0.5f;
        void Start()
        {
            player = GameObject.Find("player").transform;
        }
        #region Monobehaviour Methods
        // Update is called once per frame
        void Update()
        {
            if (onDuty)
            {
                if(transform.position.y < yheight)
                {
                    // Only corrects downward drift; a guard above yheight is left there.
                    transform.position += new Vector3(0, yheight - transform.position.y, 0);
                }
                if (transform.position.x <= xlower)
                {
                    donotmoveleft = true;
                }
                else
                {
                    donotmoveleft = false;
                }
                if (transform.position.x >= xhigher)
                {
                    donotmoveright = true;
                }
                else
                {
                    donotmoveright = false;
                }
                // Equal x counts as moving left.
                side = transform.position.x >= player.position.x ? -1 : 1;

                // At a bound only the outward direction is cancelled: at x 25.6 with the player at
                // 20, side becomes 0, but with the player at 30 it stays 1.
                if (donotmoveleft && side == -1)
                {
                    side = 0;
                }
                else if (donotmoveright && side == 1)
                {
                    side = 0;
                }
                // Once speed is set to maxspeed, nothing in this class sets it back to 0.5.
                if (getdistance() <= 5)
                {
                    speed = maxspeed;
                }
                // Speed is in units per second; at 0.5 and 60 fps each frame moves about 0.0083
                // units.
                transform.position  += side * new Vector3(1, 0, 0) * speed * Time.deltaTime;

            }
           
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Measures x only, so height differences are ignored.
        /// </summary>
        public float getdistance()
        {
            return Mathf.Abs(transform.position.x - player.position.x);
        }
        #endregion
    }
}

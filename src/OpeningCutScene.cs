/*
 * Cutscene state that follows the main camera's z position. It moves to level 1 once the camera
 * passes below -50 and then returns above -10, or when Space is released.
 */
using Assets.Code.States;
using UnityEngine;
using Assets.Interfaces;

namespace Assets.Code.States
{
    public class OpeningCutScene : IStateBase
    {

        private StateManager manager;
        private float distanceTemp;
        private bool pastDist;
        private float distance = -75;
        public OpeningCutScene(StateManager mgr)
        {
            manager = mgr;
            distance = Camera.main.gameObject.transform.position.z;
            Debug.Log("Constructing OpeningCutScene");
        }

        public void StateUpdate()
        {
            distanceTemp = Camera.main.gameObject.transform.position.z;
            // pastDist latches once z drops below -50. From then on, distance is z minus 10, so a
            // z of -60 gives -70.
            if (distanceTemp < -50 || pastDist)
            {
                distance = Camera.main.gameObject.transform.position.z - 10;
                pastDist = true;
            }

            // Before the latch, distance is ignored. After it, a z of -8 gives -18, which triggers
            // the change.
            if ((distance > -20 && pastDist) || Input.GetKeyUp(KeyCode.Space))
            {
                changeSceneGame();
            }

        }

        public void changeSceneGame()
        {
            Debug.Log("In Change SceneGame.  Distance = " + distance);
            manager.SwitchState(new Level1PlayState(manager));
            Application.LoadLevel("Scene1ish");
        }

        public void ShowIt()
        {
        }
    }
}

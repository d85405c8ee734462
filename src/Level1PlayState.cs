/*
 * Play state for the first level. Releasing T moves to the level 2 state and its scene, and the
 * GUI offers a red button that reloads the current scene.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;

namespace Assets.Code.States
{
    public class Level1PlayState : IStateBase
    {

        private StateManager manager;
        private GameObject other;


        public Level1PlayState(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("Constructing Level 1");
            // GameObject.Find returns null when no active object is named Player.
            other = GameObject.Find("Player");
        }

        public void StateUpdate()
        {
            Debug.Log("Inside StateUpdate");


            if (Input.GetKeyUp(KeyCode.T))
            {
                changeScene();
            }

        }

        public void changeScene()
        {
            manager.SwitchState(new Level2PlayState(manager));
            // The state is swapped first, and only then is the Scene2ish load requested.
            Application.LoadLevel("Scene2ish");

        }

        public void ShowIt()
        {
            GUI.backgroundColor = Color.red;

            if (GUI.Button(new Rect(65, 75, 300, 30), "Click to restart level"))
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }

    }
}

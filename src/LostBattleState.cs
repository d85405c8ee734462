/*
 * Defeat screen with a message and an End Game button that quits the application. Releasing Space
 * moves to the pause state.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;

namespace Assets.Code.States
{
    public class LostBattleState : IStateBase


    {
        private StateManager manager;


        public LostBattleState(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("Entering LostBattleState");
        }

        public void StateUpdate()
        {
            if (Input.GetKeyUp(KeyCode.Space))
            {
                manager.SwitchState(new PauseState(manager));
            }

        }
        public void ShowIt()
        {

            GUI.backgroundColor = Color.white;

            // Screen.height - Screen.height is 0, so the box sits 50 pixels from the top.
            // Subtracting half its 250 width centres it horizontally.
            GUI.Box(new Rect((Screen.width / 2) - (125), (Screen.height - Screen.height) + (50), 250, 25), "Just leave the fool alone...");

            // The button is centred both ways. On a 1024x768 screen it lands at (387, 372).
            if (GUI.Button(new Rect((Screen.width / 2) - (125), (Screen.height / 2) - (12), 250, 25), "End Game."))
            {

                Application.Quit();
            }

        }
    }
}

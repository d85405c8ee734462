/*
 * Pause state with no GUI. Releasing Space hands the manager a new MainMenu state.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;

namespace Assets.Code.States
{
    public class PauseState : IStateBase

    {
        private StateManager manager;
        public PauseState(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("Entering PauseState");
        }

        public void StateUpdate()
        {
            // GetKeyUp fires only on the frame Space is released, not while it is held.
            if (Input.GetKeyUp(KeyCode.Space))
            {
                manager.SwitchState(new MainMenu(manager));
            }
        }

        public void ShowIt()
        {

        }
    }
}

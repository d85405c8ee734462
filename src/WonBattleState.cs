/*
 * Victory state with no GUI. Releasing Space moves on to LostBattleState, whose screen offers to
 * quit the game.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;


namespace Assets.Code.States
{
    public class WonBattleState : IStateBase
    {
        private StateManager manager;


        public WonBattleState(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("WonBattleState");
        }

        public void StateUpdate()
        {
            // GetKeyUp reacts once per release, on the frame the key comes up.
            if (Input.GetKeyUp(KeyCode.Space))
            {
                manager.SwitchState(new LostBattleState(manager));
            }

        }
        public void ShowIt() { }
    }
}

/*
 * Combat state that leaves for a win or loss state according to the public fightDecision value.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;



namespace Assets.Code.States
{
    public class CombatStateReg : IStateBase
    {

        public GameObject enemy;
        private StateManager manager;
        public int fightDecision;

        public CombatStateReg(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("Entering CombatStateReg");
        }




        public void StateUpdate()
        {
            // A value of 0 leaves the state unchanged. So does any value other than 1 or 2,
            // because no branch matches it.
            if (fightDecision == 0 )
            {
            }
            // A value of 1 hands the manager a new WonBattleState, and 2 hands it a
            // LostBattleState.
            if (fightDecision == 1)
            {
                manager.SwitchState(new WonBattleState(manager));
            }
            if (fightDecision == 2)
            {
                manager.SwitchState(new LostBattleState(manager));
            }
        }
        public void ShowIt() { }

    }
}

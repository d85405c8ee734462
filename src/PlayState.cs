/*
 * Play state that ends the game when the shared trigger counter reaches 5.
 */
using UnityEngine;
using Assets.Code.States;
using Assets.Interfaces;

namespace Assets.Code.States
{
	public class PlayState : IStateBase
	{
		private StateManager manager;
		public PlayState(StateManager mgr)
		{
			manager = mgr;
			Debug.Log("Entering PlayState");

		}
		
		/// <summary>
		/// The field is static, so every PlayState instance shares one value. Only exactly 5 causes
		/// the loss, not any larger value.
		/// </summary>
		public static int trigger = 0;

		public void StateUpdate()
		{

            if (trigger == 5)
            {
                Debug.Log("Leaving Playstate");
                Application.LoadLevel("DeathScene");
                manager.SwitchState(new LostBattleState(manager));
            }

            


		}
		public void ShowIt() { }
	}
}

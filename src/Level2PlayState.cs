/*
 * Play state for the second level. Its update does nothing, and its GUI shows the same red restart
 * button as level 1.
 */
using UnityEngine;
using Assets.Code.States;

using Assets.Interfaces;

namespace Assets.Code.States
{
	public class Level2PlayState : MonoBehaviour, IStateBase

	{

		private StateManager manager;


		public Level2PlayState(StateManager mgr)
		{
			manager = mgr;
			Debug.Log ("Constructing Level 2");
		}

		public void StateUpdate()
		{

		}
	    public void changeScene()
	    {
	        manager.SwitchState(new Level2PlayState(manager));
	        Application.LoadLevel("Scene2ish");

	    }

	    public void ShowIt()
	    {
	        GUI.backgroundColor = Color.red;

	        if (GUI.Button(new Rect(65, 75, 300, 30), "Click to restart level"))
	        {
	            // Application.loadedLevel is the index of the scene now loaded, so this reloads
	            // that scene without changing state.
	            Application.LoadLevel(Application.loadedLevel);
	        }
	    }
	    
	}
}

/*
 * Main menu state. A Click to Play button with a transparent background starts the opening
 * cutscene, both as the state and as the scene.
 */
using Assets.Code.States;
using UnityEngine;
using Assets.Interfaces;

namespace Assets.Code.States
{
    /// <summary>
    /// Main menu.
    /// </summary>
    public class MainMenu : IStateBase

    {
        private StateManager manager;
        public MainMenu(StateManager mgr)
        {
            manager = mgr;
            Debug.Log("Constructing MainMenu");
        }

        public void StateUpdate()
        {
        }

        public void ShowIt()
        {
            GUI.backgroundColor = Color.clear;

            // The button is 100 wide, so placing its x at half the width minus 65 puts its centre
            // 15 pixels left of the screen's centre. Its top sits 75 pixels below the middle.
            if (GUI.Button(new Rect(Screen.width / 2 - 65, Screen.height / 2 + 75, 100, 30), "Click to Play"))
            {
                changeScene();
            }

        }

        public void changeScene()
        {
            manager.SwitchState(new OpeningCutScene(manager));
            Application.LoadLevel("OpeningCutscene");

        }
    }
}

using UnityEngine;
using Assets.Interfaces;

namespace Assets.Code.States
{
    /// <summary>
    /// Holds the active state. Unity calls Awake and Start once, then Update and OnGUI every
    /// frame; each state hands on the next through SwitchState.
    /// </summary>
    public class StateManager : MonoBehaviour
    {
        private IStateBase activeState;

        void Awake()
        {
            // Nearly every switch loads a level, and the states live on here.
            DontDestroyOnLoad(gameObject);
        }

        void Start()
        {
            activeState = new MainMenu(this);
        }

        void Update()
        {
            activeState.StateUpdate();
        }

        void OnGUI()
        {
            activeState.ShowIt();
        }

        public void SwitchState(IStateBase newState)
        {
            activeState = newState;
        }
    }
}

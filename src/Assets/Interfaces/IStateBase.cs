/*
 * Game state contract: StateUpdate runs logic, ShowIt draws the GUI.
 */
namespace Assets.Interfaces
{
    public interface IStateBase
    {
        void StateUpdate();
        void ShowIt();
    }
}

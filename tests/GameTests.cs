/*
 * Runs the game through Program.Begin and Program.Frame with console output captured, then asserts
 * on the printed text of each state change. xUnit builds a fresh instance per test, so each one
 * redirects Console, begins a new StateManager and keeps its startup text apart. Many tests jump
 * straight to a state with SwitchState and drain its construction output before playing frames.
 */
using System;
using System.IO;
using Assets.Code.States;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Assets.Code.States.Tests
{
    /// <summary>
    /// Each test starts the game as the engine does (example's Begin and Frame) and reads what the
    /// run prints: the lines logged, the levels loaded, the buttons and boxes shown.
    /// </summary>
    public class GameTests
    {
        private StringWriter output = new StringWriter();
        private StateManager manager;
        private string started;

        public GameTests()
        {
            // Redirecting before Begin lets the text printed during Awake and Start, such as
            // "Constructing MainMenu", land in started.
            Console.SetOut(output);
            manager = Program.Begin();
            // Draining here makes the first Play return only what its own frames print.
            started = Shown();
        }

        // What the game printed since the last call.
        private string Shown()
        {
            string shown = output.ToString();
            // Without clearing, each call would also return everything printed by earlier calls.
            output.GetStringBuilder().Clear();
            return shown;
        }

        /// <summary>
        /// Each string is one frame of input, and the result joins the text of all of them.
        /// </summary>
        private string Play(params string[] lines)
        {
            foreach (string line in lines)
            {
                Program.Frame(manager, line);
            }
            return Shown();
        }

        [Fact]
        public void StartShowsMainMenuThatSurvivesLevelLoads()
        {
            Assert.Contains("Constructing MainMenu", started);
            // Rect.Contains is half-open, so this button takes clicks with x in [335, 435) and y
            // in [375, 405).
            Assert.Contains("Button (335, 375, 100, 30) Click to Play", Play(""));
            // Find matches by name, and after LoadLevel it can still return the object only
            // because Awake marked it kept.
            manager.gameObject.name = "Kept";
            Application.LoadLevel("Elsewhere");
            Assert.Same(manager.gameObject, GameObject.Find("Kept"));
        }

        [Fact]
        public void MainMenuPlaysOnlyOnClickInsideButton()
        {
            // 300 is left of x 335, and 410 is past the bottom edge at 405, so neither click hits
            // the button, while 350 380 does.
            Assert.DoesNotContain("Constructing", Play("click 300 380", "click 350 410"));
            string shown = Play("click 350 380");
            Assert.Contains("Constructing OpeningCutScene", shown);
            Assert.Contains("loaded: OpeningCutscene", shown);
        }

        [Fact]
        public void CutSceneEndsOnlyWhenCameraReturnsAfterPassingMinusFifty()
        {
            Play("click 350 380");
            // The camera dips below -50 and climbs back to -30 without ending the scene; only the
            // later -8 is expected to.
            Assert.DoesNotContain("Constructing", Play("camera -8", "camera -60", "camera -30"));
            string shown = Play("camera -8");
            Assert.Contains("Constructing Level 1", shown);
            Assert.Contains("loaded: Scene1ish", shown);
        }

        [Fact]
        public void SpaceSkipsCutScene()
        {
            Play("click 350 380", "camera 0");
            Assert.Contains("Constructing Level 1", Play("space"));
        }

        [Fact]
        public void Level1RestartReloadsLevelAndTGoesToLevel2()
        {
            Play("click 350 380", "space");
            string restarted = Play("click 100 90");
            // Level indexes come from a static list that grows in first-load order across tests,
            // so the expected index is read back rather than fixed.
            Assert.Contains("Level " + Application.loadedLevel + " loaded: Scene1ish", restarted);
            Assert.DoesNotContain("Constructing", restarted);
            string shown = Play("t");
            Assert.Contains("Constructing Level 2", shown);
            Assert.Contains("loaded: Scene2ish", shown);
        }

        [Fact]
        public void Level2LeavesOnlyByChangeSceneAndRestartReloads()
        {
            // Built directly so the test can call changeScene; its constructor output is drained
            // by Shown.
            Level2PlayState level2 = new Level2PlayState(manager);
            manager.SwitchState(level2);
            Shown();
            Assert.DoesNotContain("Constructing", Play("t", "space", "click 300 300"));
            level2.changeScene();
            string changed = Shown();
            Assert.Contains("Constructing Level 2", changed);
            Assert.Contains("loaded: Scene2ish", changed);
            string restarted = Play("click 100 90");
            Assert.Contains("Level " + Application.loadedLevel + " loaded: Scene2ish", restarted);
            Assert.DoesNotContain("Constructing", restarted);
        }

        [Fact]
        public void PlayStateGoesToDeathSceneOnlyOnTriggerFive()
        {
            manager.SwitchState(new PlayState(manager));
            // trigger is static, so the value set here stays in place for later tests.
            PlayState.trigger = 4;
            Assert.DoesNotContain("Leaving", Play(""));
            PlayState.trigger = 5;
            string shown = Play("");
            Assert.Contains("loaded: DeathScene", shown);
            Assert.Contains("Entering LostBattleState", shown);
        }

        [Theory]
        [InlineData(0, "")]
        [InlineData(3, "")]
        [InlineData(1, "WonBattleState")]
        [InlineData(2, "Entering LostBattleState")]
        public void CombatMovesOnlyOnDecisionOneOrTwo(int decision, string next)
        {
            CombatStateReg combat = new CombatStateReg(manager);
            manager.SwitchState(combat);
            combat.fightDecision = decision;
            Shown();
            // For 0 and 3 the frame must print nothing, since splitting "" gives one empty
            // element; otherwise only the first printed line is checked.
            Assert.Equal(next, Play("").Split(Environment.NewLine)[0]);
        }

        [Fact]
        public void WonBattleSpaceGoesToLostBattle()
        {
            manager.SwitchState(new WonBattleState(manager));
            Assert.Contains("Entering LostBattleState", Play("space"));
        }

        [Fact]
        public void LostBattleShowsBoxQuitsOnEndGameAndPausesOnSpace()
        {
            manager.SwitchState(new LostBattleState(manager));
            Assert.Contains("Box (275, 50, 250, 25) Just leave the fool alone...", Play(""));
            // Quit sets the static isPlaying to false, which would stop Main's loop, but Frame is
            // called directly here, so the next line still runs.
            Assert.Contains("Application quits", Play("click 300 300"));
            Assert.Contains("Entering PauseState", Play("space"));
        }

        [Fact]
        public void PauseSpaceGoesToMainMenuLoadingNoLevel()
        {
            manager.SwitchState(new PauseState(manager));
            string shown = Play("space");
            Assert.Contains("Constructing MainMenu", shown);
            // Going back to the main menu should print no "loaded" line, so no level load happens.
            Assert.DoesNotContain("loaded", shown);
        }
    }
}

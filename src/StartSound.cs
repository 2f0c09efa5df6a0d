/*
 * A start effect that plays a random start sound when the game starts, after the base handling
 * runs.
 */
using UnityEngine;

public class StartSound : StartEffect
    {
        [SerializeField]
        private RandomSound _startSound;

        protected override void OnStartGame()
        {
            base.OnStartGame();

            _startSound.Play();
        }
    }

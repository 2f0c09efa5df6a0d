/*
 * A start effect that plays a TextBreaker's letter animation when the game starts. In the editor
 * it finds the TextBreaker on the same object and turns off its playOnAwake, so the text waits for
 * game start.
 */
using UnityEngine;

public class StartLogo : StartEffect
{
    [SerializeField]
    private TextBreaker _textBreaker;

    protected override void OnValidate()
    {
        base.OnValidate();
        
        if(_textBreaker == null)
            _textBreaker = GetComponent<TextBreaker>();

        if (_textBreaker != null && _textBreaker.playOnAwake)
        {
            _textBreaker.playOnAwake = false;
        }
    }
    
    protected override void OnStartGame()
    {
        base.OnStartGame();
        
        _textBreaker.PlayAnimation();
    }
}

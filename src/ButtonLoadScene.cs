/// <summary>
/// Loads the level of the SceneLoader on the same object when clicked.
/// </summary>
public class ButtonLoadScene : UIButton
{
    protected override void ClickAction()
    {
        base.ClickAction();
        GetComponent<SceneLoader>().Load();
    }
}

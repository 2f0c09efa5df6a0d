/// <summary>
/// Manager that owns a platform object: InitManager makes it, and native returns it, making the
/// manager and the object on first use.
/// </summary>
public class ManagerNativeInstance<T, TNative> : ManagerInstance<T>
    where T : ManagerNativeInstance<T, TNative>
    where TNative : class, new()
{
    private TNative _native;

    public static TNative native
    {
        get
        {
            ManagerNativeInstance<T, TNative> manager = script;
            if (manager._native == null)
                manager.InitManager();
            return manager._native;
        }
    }

    public virtual void InitManager()
    {
        _native = new TNative();
    }
}

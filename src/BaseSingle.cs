// Makes one T on the first GetInstance, from any thread, and returns that same one after.
public class BaseSingle<T> where T : class, new()
{
    static T _instance;
    static readonly object _lock = new object();

    public static T GetInstance()
    {
        lock (_lock)
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}

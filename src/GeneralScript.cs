using UnityEngine;

/// <summary>
/// Sits on the start-up object, which it keeps across scenes, once: a second start-up object
/// removes itself. Reports the exceptions that the scripts catch.
/// </summary>
public class GeneralScript : MonoBehaviour
{
    public static GeneralScript _instance;

    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Nothing names a mail address or server, so the report goes to the log.
    /// </summary>
    public void SendExceptionEmail(string message, string where)
    {
        Debug.LogError(where + " : " + message);
    }
}

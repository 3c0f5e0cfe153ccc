/*
 * Gives each subclass type T a single instance, looked up lazily by type, and removes extra
 * components of that type on Awake.
 */
using UnityEngine;

/// <summary>
/// クラス式のマネージャー.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));

                if (instance == null)
                {
                    Debug.LogError(typeof(T) + "is nothing");
                }
            }
            return instance;
        }
    }

    protected void Awake()
    {
        CheckInstance();
    }

    protected bool CheckInstance()
    {
        // The first object found becomes Instance. Any other copy destroys only this component and
        // keeps its GameObject.
        if (this == Instance)
        {
            return true;
        }
        Destroy(this);
        return false;
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Puts the engine's static state back before each test, and loads the example's scenes.
/// </summary>
public abstract class Scene
{
    protected GameController gc;

    protected Scene()
    {
        Scenes.Register();
        SceneManager.LoadScene("");
        PlayerPrefs.DeleteAll();
        StaticVariables.ResetValues();
        Time.timeScale = 1;
    }

    protected GameController Mission()
    {
        SceneManager.LoadScene("Mission");
        Engine.Frame(0.1f);
        return gc = GameObject.Find("GameManager").GetComponent<GameController>();
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected Collider Player => gc.tp.GetComponent<Collider>();
}

/*
 * Loads scenes by name or build index, either directly or as coroutines, and runs an optional
 * callback about 0.1 seconds after the load is seen to finish. All state is static, so a new load
 * overwrites the pending target and callback. The sceneLoaded handlers only set a flag, which the
 * persistent instance's Update polls. For async loads Update polls the operation's progress
 * instead. WaitTask runs the callback, clears it and unsubscribes both handlers.
 */
using System.Collections;
using System.Threading;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using Action = System.Action;
using Debug = UnityEngine.Debug;

public class SceneLoader : MonoBehaviour {
    private static string curLoadSceneName;
    private static int curLoadSceneLevel;
    private static Action curAction;
    private static Thread thread;
    private static AsyncOperation async;
    private static bool invoke;

    private void Awake() {
        // Keeps this object alive through Single-mode loads so that Update goes on polling.
        DontDestroyOnLoad(gameObject);
        Application.backgroundLoadingPriority = UnityEngine.ThreadPriority.Low;
    }
    
    public static AsyncOperation GetAsync() {
        return async;
    }

    public static void LoadScene(string sceneName, Action action = null) {
        // The load completes on a later frame, so subscribing after the call still catches
        // sceneLoaded.
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
        curLoadSceneName = sceneName;
        curAction = action;
        SceneManager.sceneLoaded += loadedNameEve;
    }

    public static void LoadScene(int level, Action action = null) {
        SceneManager.LoadScene(level, LoadSceneMode.Single);
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
    }

    public static IEnumerator LoadAsyncScene(string sceneName, Action action = null) {
        curLoadSceneName = sceneName;
        curAction = action;
        // Subscribed before the async load begins so the sceneLoaded event is not missed.
        SceneManager.sceneLoaded += loadedNameEve;
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
        yield return async;
    }

    public static IEnumerator LoadAsyncScene(int level, Action action = null) {
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
        yield return new WaitForEndOfFrame();

        async = SceneManager.LoadSceneAsync(level, LoadSceneMode.Single);
        yield return async;
    }

    private static void loadedNameEve(Scene s, LoadSceneMode l) {
        if (s.name == curLoadSceneName) {
            invoke = true;
        }
    }

    private static void loadedLevelEve(Scene s, LoadSceneMode l) {
        if (s.buildIndex == curLoadSceneLevel) {
            invoke = true;
        }
    }


    private void Update() {
        if (async != null) {
            var progress = async.progress;
            // Progress is truncated to a whole percent, so 0.999 gives 99 and only a full 1.0
            // counts.
            if ((int) (progress * 100) == 100) {
                async = null;
                StartCoroutine(WaitTask(0.1f));
                // Clearing the flag stops the else branch from starting a second WaitTask for the
                // same load.
                invoke = false;
            }
        } else if (invoke) {
            invoke = false;
            StartCoroutine(WaitTask(0.1f));
        }
    }

    /// <summary>
    /// Started through the instance's StartCoroutine. It removes both handlers whichever one was
    /// added, and removing a handler that is not subscribed does nothing.
    /// </summary>
    public static IEnumerator WaitTask(float sec) {
        yield return new WaitForSeconds(sec);
        curAction?.Invoke();
        curAction = null;
        SceneManager.sceneLoaded -= loadedNameEve;
        SceneManager.sceneLoaded -= loadedLevelEve;
    }
}

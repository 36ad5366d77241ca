[UnityEngine.AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
/// <summary>
/// This class implements a button press to reset the levels
/// </summary>
public class tk2dDemoReloadController : UnityEngine.MonoBehaviour {

    /// <summary>
    /// Reloads the active scene by name, so scene objects return to their initial state.
    /// </summary>
    void Reload() {
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}

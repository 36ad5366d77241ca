/// <summary>
/// Turns this object about its up axis at spinSpeed degrees per second, scaled by frame time;
/// SpinLeft, SpinRight and StopSpinning set that speed to 4, -4 or 0.
/// </summary>
[UnityEngine.AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
/// <summary>
/// This class controls the buttons only.
/// </summary>
public class tk2dDemoButtonController : UnityEngine.MonoBehaviour {

    float spinSpeed = 0.0f;
    void Update() {
        gameObject.transform.Rotate(UnityEngine.Vector3.up, spinSpeed * UnityEngine.Time.deltaTime);
    }

    void SpinLeft() {
        spinSpeed = 4.0f;
    }
    void SpinRight() {
        spinSpeed = -4.0f;
    }
    void StopSpinning() {
        spinSpeed = 0.0f;
    }
}

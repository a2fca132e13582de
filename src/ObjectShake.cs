/*
 * Shakes a transform around its resting local position for a set time and then puts it back. Init
 * records the resting position and starts the countdown. Each frame, Update offsets the transform
 * by a random point in a sphere scaled by the amplitude and reduces the timer by frame time times
 * the decrease factor.
 */
using UnityEngine;

public class ObjectShake : MonoBehaviour
{
    public Transform camTransform;
    // How long the object should shake for.
    private float _shake = 0f;
    // Amplitude of the shake. A larger value shakes the camera harder.
    private float _shakeAmount = 0.7f;
    private float _decreaseFactor = 1f;
    Vector3 originalPos;
    private bool bEnable = false;

    void Awake()
    {
        if (camTransform == null)
        {
            // Without an assigned target, the component shakes its own transform.
            camTransform = (Transform)GetComponent(typeof(Transform));
        }
    }

    public void Init(float shake, float shakeAmount)
    {
        // During a shake, Init only resets the duration and keeps the first resting position and
        // amplitude, so an offset position is never captured as the rest point.
        if (bEnable)
        {
            _shake = shake;
            
            return;
        }

        originalPos = camTransform.localPosition;
      
        bEnable = true;
        _shake = shake;
        _shakeAmount = shakeAmount;      
    }

    void Update()
    {
        if (!bEnable)
        {
            return;
        }
           

        if (_shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * _shakeAmount;
            // With a factor of 1, a shake value of 0.5 lasts about half a second of game time.
            _shake -= Time.deltaTime * _decreaseFactor;
        }
        else
        {
            _shake = 0f;
            camTransform.localPosition = originalPos;
            bEnable = false;
        }
    }

}

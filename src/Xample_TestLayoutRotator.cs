/*
 * Spins the object about its local Y axis at rotation degrees per second, independent of frame
 * rate.
 */
using UnityEngine;

public class Xample_TestLayoutRotator : MonoBehaviour 
{
    #region Public Fields
    public float rotation = 30f;
    #endregion

    #region Private Methods
    void Update()
    {
        transform.Rotate(0f, rotation * Time.deltaTime,0f);
    }
    #endregion
}

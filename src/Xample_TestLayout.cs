/*
 * Pushes the label text once into the ScoreFlashLayout that RequireComponent keeps on the same
 * GameObject.
 */
using UnityEngine;

[RequireComponent(typeof(ScoreFlashLayout))]
public class Xample_TestLayout : MonoBehaviour 
{
    #region Private Fields
    private ScoreFlashLayout layout = null;
    #endregion

    #region Public Fields
    public string label = "Label:";
    #endregion

    #region Private Methods
    /// <summary>
    /// Awake runs before Start, so the layout is cached before Start pushes to it.
    /// </summary>
    void Awake()
    {
        // Cache Layout
        layout = GetComponent<ScoreFlashLayout>();
    }
    void Start()
    {
        // Test Label
        layout.Push(label);  
    }
    #endregion
}

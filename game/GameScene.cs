/*
 * Frees unreferenced assets through Resources.UnloadUnusedAssets on start and disable.
 */
using UnityEngine;

public class GameScene : MonoBehaviour
{
    void Start()
    {
        Resources.UnloadUnusedAssets();
    }

    void OnDisable()
    {
        Resources.UnloadUnusedAssets();
    }
}

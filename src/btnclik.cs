/*
 * Reloads the scene at build index 0, which restarts the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btnclik : MonoBehaviour
{
    public void yenidenBasla()
    {
        SceneManager.LoadScene(0);
    }
}

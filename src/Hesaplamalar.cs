/*
 * Declares an empty MonoBehaviour with no fields, methods or behaviour.
 */
using SCRİPTS;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hesaplamalar : MonoBehaviour
{
}

/*
 * An empty MonoBehaviour whose class holds no fields or methods.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class btndegeral : MonoBehaviour
{
}

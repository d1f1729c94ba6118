/*
 * A number button shows its serialized value and, only while the shared Hesapla instance is in the
 * Game state, colours itself green or red depending on whether the entered number divides evenly
 * by that value.
 */
using SCRİPTS;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Button))]
public class BtnSayi : MonoBehaviour
{
    private Button btn;
    private Image image;
    [SerializeField] private TextMeshProUGUI text;
    [SerializeField] private int value;
    private bool hesaplandi;

    void Start()
    {
        btn = GetComponent<Button>();
        image = GetComponent<Image>();
        text.text = value.ToString();
        // Clearing existing listeners first means OnClick stays registered exactly once.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        if (Hesapla.instance.GetGameType() != GameType.Game)
        {
            return;
        }

        SetColor(Hesapla.instance.HesapYap(value));
    }

    public void SetColor(bool dogruMu)
    {
        if (dogruMu)
        {
            image.color = Color.green;
        }
        else
        {
            image.color = Color.red;
        }
    }
}

/*
 * Runs one round of the game. During Intro it keeps the input field digits-only and parses the
 * field into secilenSayi. The start button cycles the state through Intro, Game and Outro. While
 * Game runs, a coroutine counts Timer down. Number buttons reach this object through the static
 * instance that Awake sets, and ask HesapYap whether secilenSayi is a multiple of their value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using UnityEngine.SceneManagement;

namespace SCRİPTS
{
    public class Hesapla : MonoBehaviour
    {
        public static Hesapla instance;
        [SerializeField] private float Timer;
        [SerializeField] private GameObject Buttons;
        private GameType _gameType;
        [SerializeField] private Button BtnStart;
        [SerializeField] private TMP_InputField _inputField;
        [SerializeField] private TextMeshProUGUI buttonText;
        [SerializeField] private TextMeshProUGUI timerText;
        private string[] rakam = new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        public int secilenSayi;
        [SerializeField] private TextMeshProUGUI girilenSayiText;
        [SerializeField] private GameObject BitisPanel;

        private void Awake()
        {
            instance = this;
        }

        void Start()
        {
            BtnStart.onClick.RemoveAllListeners();
            BtnStart.onClick.AddListener(OnClick);
            BitisPanel.SetActive(false);
        }

        void Update()
        {
            if (_gameType == GameType.Intro)
            {
                secilenSayi = 0;
                string sayi ="" + _inputField.text;
                for (int i = 0; i < sayi.Length; i++)
                {
                    char karakter = sayi[i];
                    // Any character that is not one of the ten digit strings is removed, so a
                    // minus sign or a letter never reaches the parse.
                    if (!rakam.Any(s => s.Contains(karakter)))
                    {
                        // Each non-digit found is dropped from the field.
                        _inputField.text = _inputField.text.Remove(_inputField.text.IndexOf(karakter), 1);
                    }
                }
                // If the field is empty or holds a value beyond int range, the parse fails and
                // secilenSayi stays 0.
                int.TryParse(_inputField.text, out secilenSayi);
            }

            // This runs every frame in every state, so the end panel stays shown whenever Timer is
            // below 1.
            if (Timer < 1)
            {
                BitisPanel.SetActive(true);
            }
        }

        public void InputFieldSayiAl()
        {
            girilenSayiText.text = _inputField.text;
        }

        public void OnClick()
        {
            switch (_gameType)
            {
                case GameType.Intro:
                    _gameType = GameType.Game;
                    buttonText.text = "Bitir";
                    StartCoroutine(StartTimer());
                    break;
                case GameType.Game:
                    _gameType = GameType.Outro;
                    buttonText.text = "Yeniden Basla";
                    // StartTimer is stopped before scene 0 reloads, which recreates this object in
                    // its default Intro state.
                    StopAllCoroutines();
                    SceneManager.LoadScene(0);
                    break;
                case GameType.Outro:
                    _gameType = GameType.Intro;
                    buttonText.text = "Basla";
                    // Moving from Outro back to Intro resets the countdown to ten seconds.
                    Timer = 10f;
                    break;
                default:
                    _gameType = GameType.Intro;
                    buttonText.text = "Basla";
                    break;
            }
        }

        IEnumerator StartTimer()
        {
            while (Timer > 0)
            {
                Timer -= Time.deltaTime;
                // Shows the whole seconds left by truncating, so 3.7 displays as 3.
                timerText.text = ((int)Timer).ToString();
                yield return new WaitForFixedUpdate();
            }

            _gameType = GameType.Outro;
        }

        /// <summary>
        /// Returns true when value divides secilenSayi exactly. For example, 12 passes with 4 but
        /// not with 5. A secilenSayi of 0 always passes, and a value of 0 throws.
        /// </summary>
        public bool HesapYap(int value)
        {
            if (secilenSayi % value == 0)
            {
                return true;
            }

            return false;
        }

        public GameType GetGameType()
        {
            return _gameType;
        }
    }
}

/*
 * Names the three phases Hesapla steps through: Intro, Game and Outro.
 */
using UnityEngine;

namespace SCRİPTS
{
    public enum GameType
    {
        Intro,
        Game,
        Outro
    }
}

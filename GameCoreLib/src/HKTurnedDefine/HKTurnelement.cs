using static HKSpriteDefine;

namespace HKTurnedDefine
{
    /// <summary>
    /// What HKTurnManager shows for a form: the avatar prefab, the spell icon index, the
    /// transformation effect and the voice line.
    /// </summary>
    public class HKTurnelement
    {
        public HKPlayerState playerState;
        public string avator;
        public int spellIconIndex;
        public string turnEffect;
        public string speakSound;
    }
}

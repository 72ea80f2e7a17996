/*
 * Plays one sound clip per game event. Each enum member maps through a switch to its own
 * SoundPlayer. The players are static, so every GameAudio instance shares the same fourteen
 * players, which are built when the class is first used.
 */
using System.IO;
using System.Media;

namespace CastleSiegeAudio
{
    /// <summary>
    /// These are the event names callers pass to PlayAudioEvent. A new member also needs a
    /// SoundPlayer field and a case, because a value with no case plays nothing.
    /// </summary>
    public enum GameAudioEvents
    {
        LevelUp,
        BuildWallCastle,
        WarriorAttack,
        RogueAttack,
        MageAttack,
        DefaultAttack,
        Conjure,
        Eradicate,
        HealKing,
        Shield,
        StealMats,
        SabotageMats,
        Win,
        Lose
    }


    public class GameAudio
    {

        /// <summary>
        /// Paths are built from the process's working directory, not the executable's folder, so
        /// the .wav files must sit in an audio subfolder of wherever the game is started. The
        /// backslash separators tie these paths to Windows. SoundPlayer does not read the file when
        /// it is constructed, so a missing file only shows up when Play is called.
        /// </summary>
        static private SoundPlayer m_LevelUp = new SoundPlayer(Directory.GetCurrentDirectory()+ "\\audio\\LevelUp.wav");
        static private SoundPlayer m_BuildWallCastle = new SoundPlayer(Directory.GetCurrentDirectory()+ "\\audio\\BuildWallCastle.wav");
        static private SoundPlayer m_WarriorAttack = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\WarriorAttack.wav");
        static private SoundPlayer m_RogueAttack = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\RogueAttack.wav");
        static private SoundPlayer m_MageAttack = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\MageAttack.wav");
        static private SoundPlayer m_DefaultAttack = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\DefaultAttack.wav");
        static private SoundPlayer m_Conjure = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\Conjure.wav");
        static private SoundPlayer m_Eradicate = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\Eradicate.wav");
        static private SoundPlayer m_HealKing = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\HealKing.wav");
        static private SoundPlayer m_Shield = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\Shield.wav");
        static private SoundPlayer m_StealMats = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\StealMats.wav");
        static private SoundPlayer m_SabotageMats = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\SabotageMats.wav");
        static private SoundPlayer m_Win = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\Win.wav");
        static private SoundPlayer m_Lose = new SoundPlayer(Directory.GetCurrentDirectory() + "\\audio\\Lose.wav");


        public void PlayAudioEvent(GameAudioEvents AudioEvent)
        {
            // The switch has no default, so an out-of-range value cast to GameAudioEvents does
            // nothing. Play returns at once and the clip plays in the background.
            switch (AudioEvent)
            {
                case GameAudioEvents.LevelUp:
                    m_LevelUp.Play();
                    break;
                case GameAudioEvents.BuildWallCastle:
                    m_BuildWallCastle.Play();
                    break;
                case GameAudioEvents.WarriorAttack:
                    m_WarriorAttack.Play();
                    break;
                case GameAudioEvents.RogueAttack:
                    m_RogueAttack.Play();
                    break;
                case GameAudioEvents.MageAttack:
                    m_MageAttack.Play();
                    break;
                case GameAudioEvents.DefaultAttack:
                    m_DefaultAttack.Play();
                    break;
                case GameAudioEvents.Conjure:
                    m_Conjure.Play();
                    break;
                case GameAudioEvents.Eradicate:
                    m_Eradicate.Play();
                    break;
                case GameAudioEvents.HealKing:
                    m_HealKing.Play();
                    break;
                case GameAudioEvents.Shield:
                    m_Shield.Play();
                    break;
                case GameAudioEvents.StealMats:
                    m_StealMats.Play();
                    break;
                case GameAudioEvents.SabotageMats:
                    m_SabotageMats.Play();
                    break;
                case GameAudioEvents.Win:
                    m_Win.Play();
                    break;
                case GameAudioEvents.Lose:
                    m_Lose.Play();
                    break;
            }
        }
    }
}

/*
 * Holds the data for one card as read from GameData.xml: its type, title, image names, target,
 * value and cost. It also has a Playable flag that starts true.
 */
using System;

namespace GameDataStructs
{
    /// <summary>
    /// Member names must match the XML type attribute, ignoring case, because the loader parses it
    /// with Enum.Parse. GameAI uses the type to pick which of Stone, Recruits or Mana a card is
    /// weighed against.
    /// </summary>
    public enum CardType
    {
        Masonry,
        Barracks,
        Shrine
    }

    /// <summary>
    /// Parsed by name from the target attribute. GameAI's rules test for exact members, so renaming
    /// one breaks both the existing data and the rule that checks it.
    /// </summary>
    public enum TargetType
    {
        PlayerMasonry,
        PlayerBarracks,
        PlayerShrine,
        PlayerStone,
        PlayerRecruits,
        PlayerMana,
        EnemyStone,
        EnemyRecruits,
        EnemyMana,
        AllPlayerMaterials,
        AllEnemyMaterials,
        AllMaterials,
        PlayerShield,
        PlayerWall,
        PlayerCastle,
        PlayerKing,
        EnemyShield,
        EnemyWall,
        EnemyCastle,
        EnemyKing,
        PlayerEnemyShield,
        Attack
    }

    public class Card
    {
        private Boolean m_Playable = true;

        public Boolean Playable
        {
            get { return m_Playable; }
            set { m_Playable = value; }
        }

        private CardType m_CardType;

        public CardType CardType
        {
            get { return m_CardType; }
            set { m_CardType = value; }
        }
        private String m_Title;

        public String Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        private String m_LargeImage;

        public String LargeImage
        {
            get { return m_LargeImage; }
            set { m_LargeImage = value; }
        }
        private String m_SmallImage;

        public String SmallImage
        {
            get { return m_SmallImage; }
            set { m_SmallImage = value; }
        }
        private String m_LargeMaskImage;

        public String LargeMaskImage
        {
            get { return m_LargeMaskImage; }
            set { m_LargeMaskImage = value; }
        }
        private TargetType m_Target;

        public TargetType Target
        {
            get { return m_Target; }
            set { m_Target = value; }
        }
        /// <summary>
        /// GameAI ranks healing cards and fallback cards by Value, and it treats a best Value of 0
        /// or less as nothing to play.
        /// </summary>
        private Int32 m_Value;

        public Int32 Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        /// <summary>
        /// FindCardToDiscard subtracts the matching resource from Cost and discards the card with
        /// the largest shortfall. If no card has a shortfall above 0, it discards slot 0.
        /// </summary>
        private Int32 m_Cost;

        public Int32 Cost
        {
            get { return m_Cost; }
            set { m_Cost = value; }
        }
    }
}

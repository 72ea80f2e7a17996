using System.Collections.Generic;

using GameDataStructs;
using GameDataMethods;

namespace GameDataStructs
{
    /// <summary>
    /// Shared game state: the deck list and the two players, the user and the computer opponent.
    /// Reach it only through Instance, since the constructor is private.
    /// </summary>
    public class GameState
    {
        //Implements a singleton architecture, with only one instance of 
        //this class allowed per run of the program.  All other classes
        //reference this instance through the 'get' property below.
        protected static GameState s_instance;
        private GameState()
        {
        }

        public static GameState Instance
        {
            get
            {
                // The instance is created lazily on first access. There is no lock, so two threads
                // reading this at the same moment could each build their own copy.
                if (s_instance == null)
                {
                    s_instance = new GameState();
                }
                return s_instance;
            }
        }

        private List<Card> m_CardList = new List<Card>();
        /// <summary>
        /// The setter replaces the whole list. Anyone still holding the old reference keeps the old
        /// cards.
        /// </summary>
        public List<Card> CardList
        {
            get { return m_CardList; }
            set { m_CardList = value; }
        }

        private Player m_User = new Player();
        public Player User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        private Player m_AI = new Player();
        public Player AI
        {
            get { return m_AI; }
            set { m_AI = value; }
        }
    }
}

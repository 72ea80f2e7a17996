/*
 * Loads the card catalogue and both players' starting numbers from GameData.xml in the working
 * directory. It can also shuffle a card list in place and turn it into a draw queue. The list from
 * PopulateCardList can go through ShuffleCardList and then FillPlayerDeck, and the queue then
 * follows the shuffled order. PopulateStartingValues fills the User and AI players of a GameState.
 * Each loader rescans the whole file and skips elements it does not handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using GameDataStructs;

namespace GameDataMethods
{
    public class GameMethods
    {
        //Similar to the GameState class, this class implements a 
        //singleton architecture.  Only one instance of the class is
        //created and shared through the 'get' property below.
        protected static GameMethods s_instance;
        private GameMethods() { }
        public static GameMethods Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new GameMethods();
                }
                return s_instance;
            }
        }

        public List<Card> PopulateCardList()
        {
            List<Card> Cardlist = new List<Card>();

            using (XmlReader reader = XmlReader.Create(Directory.GetCurrentDirectory()+ "/GameData.xml"))
            {
                while (reader.Read())
                {
                    // React only on nodes with name "Card"
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "Card":
                                // One Card object is built per element, and that same reference is
                                // added quantity times. Changing a property such as Playable on
                                // one copy therefore changes every copy of that card.
                                Card C = new Card();
                                // Enum.Parse throws when the attribute is missing or names no member.
                                C.CardType = (CardType)Enum.Parse(typeof(CardType), reader["type"], true);  
                                C.Title = reader["title"];
                                C.LargeImage = reader["largeImage"];
                                C.SmallImage = reader["smallImage"];
                                C.LargeMaskImage = reader["largeMaskImage"];
                                C.Target = (TargetType)Enum.Parse(typeof(TargetType), reader["target"], true);
                                // Convert.ToInt32 turns a missing attribute (null) into 0 and
                                // throws FormatException on text that is not a whole number. A
                                // missing quantity adds no copies, and quantity 3 adds three.
                                C.Value = Convert.ToInt32(reader["value"]);
                                C.Cost = Convert.ToInt32(reader["cost"]);
                                Int32 quantity = Convert.ToInt32(reader["quantity"]);
                                for (Int32 count = 1; count <= quantity; count++)
                                {
                                    Cardlist.Add(C);
                                }
                                break;
                        }
                    }
                }
            }

            return Cardlist;
        }

        public void PopulateStartingValues(ref GameState GS)
        {
            using (XmlReader reader = XmlReader.Create(Directory.GetCurrentDirectory() + "/GameData.xml"))
            {
                while (reader.Read())
                {
                    // React only on nodes with name "Player" or "AI"
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name)
                        {
                            case "Player":
                                // If the file holds more than one Player or AI element, the last
                                // one read wins. A missing attribute sets that field to 0.
                                GS.User.Masonry = Convert.ToInt32(reader["masonry"]);
                                GS.User.Stone = Convert.ToInt32(reader["stone"]);
                                GS.User.Barracks = Convert.ToInt32(reader["barracks"]);
                                GS.User.Recruits = Convert.ToInt32(reader["recruits"]);
                                GS.User.Shrine = Convert.ToInt32(reader["shrine"]);
                                GS.User.Mana = Convert.ToInt32(reader["mana"]);
                                GS.User.King = Convert.ToInt32(reader["king"]);
                                GS.User.Castle = Convert.ToInt32(reader["castle"]);
                                GS.User.Wall = Convert.ToInt32(reader["wall"]);
                                GS.User.Shield = Convert.ToInt32(reader["shield"]);
                                break;
                            case "AI":
                                GS.AI.Masonry = Convert.ToInt32(reader["masonry"]);
                                GS.AI.Stone = Convert.ToInt32(reader["stone"]);
                                GS.AI.Barracks = Convert.ToInt32(reader["barracks"]);
                                GS.AI.Recruits = Convert.ToInt32(reader["recruits"]);
                                GS.AI.Shrine = Convert.ToInt32(reader["shrine"]);
                                GS.AI.Mana = Convert.ToInt32(reader["mana"]);
                                GS.AI.King = Convert.ToInt32(reader["king"]);
                                GS.AI.Castle = Convert.ToInt32(reader["castle"]);
                                GS.AI.Wall = Convert.ToInt32(reader["wall"]);
                                GS.AI.Shield = Convert.ToInt32(reader["shield"]);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One generator is shared by every call and seeded once, when the class is first used.
        /// </summary>
        static Random random = new Random();
        public List<Card> ShuffleCardList(List<Card> Cardlist)
        {
            if (Cardlist.Count > 1)
            {
                // This is a Fisher–Yates shuffle done in place: each position, from the end down,
                // swaps with a random position at or before it. With 3 cards, index 2 swaps with
                // one of 0–2, index 1 with 0–1, and index 0 only with itself. The returned list is
                // the same object that was passed in.
                for (int index = Cardlist.Count - 1; index >= 0; index--)
                {
                    Card tmp = Cardlist[index];
                    int randomIndex = random.Next(index + 1);
                    Cardlist[index] = Cardlist[randomIndex];
                    Cardlist[randomIndex] = tmp;
                }
            }
            return Cardlist;
        }

        public Queue FillPlayerDeck(List<Card> Cardlist)
        {
            // Enqueue keeps list order, so Cardlist[0] is the first card Dequeue returns.
            Queue Deck = new Queue();

            foreach (Card C in Cardlist)
            {
                Deck.Enqueue(C);
            }

            return Deck;
        }
    }
}

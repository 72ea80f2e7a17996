/*
 * Holds one side's state: a draw deck, a fixed eight-slot hand, and integer counts for buildings,
 * resources, King, Castle, Wall and Shield. PopulateStartingValues fills these counts from the
 * XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameDataStructs
{
    public class Player
    {

        /// <summary>
        /// HandSize always returns this constant, not Hand.Length. Any array assigned to Hand
        /// therefore needs at least eight entries, or the loops in GameAI index past its end.
        /// </summary>
        protected static readonly int HAND_SIZE = 8;

        public int HandSize
        {
            get { return HAND_SIZE; }
        }

        /// <summary>
        /// This is a non-generic Queue, so items come out as object and need a cast to Card.
        /// </summary>
        Queue m_Deck = new Queue();

        public Queue Deck
        {
            get { return m_Deck; }
            set { m_Deck = value; }
        }

        /// <summary>
        /// Slots start null. Every slot must hold a Card before GameAI runs, because it reads
        /// Playable on each slot up to HandSize.
        /// </summary>
        Card[] m_Hand = new Card[HAND_SIZE];

        public Card[] Hand
        {
            get { return m_Hand; }
            set { m_Hand = value; }
        }

        private Int32 m_Masonry;
        private Int32 m_Stone;
        private Int32 m_Barracks;
        private Int32 m_Recruits;
        private Int32 m_Shrine;
        private Int32 m_Mana;
        private Int32 m_King;
        private Int32 m_Castle;
        private Int32 m_Wall;
        private Int32 m_Shield;

        public Int32 Masonry
        {
            get { return m_Masonry; }
            set { m_Masonry = value; }
        }

        /// <summary>
        /// Stone, Recruits and Mana are the amounts FindCardToDiscard sets against the Cost of a
        /// Masonry, Barracks or Shrine card.
        /// </summary>
        public Int32 Stone
        {
            get { return m_Stone; }
            set { m_Stone = value; }
        }

        public Int32 Barracks
        {
            get { return m_Barracks; }
            set { m_Barracks = value; }
        }

        public Int32 Recruits
        {
            get { return m_Recruits; }
            set { m_Recruits = value; }
        }

        public Int32 Shrine
        {
            get { return m_Shrine; }
            set { m_Shrine = value; }
        }

        public Int32 Mana
        {
            get { return m_Mana; }
            set { m_Mana = value; }
        }

        public Int32 King
        {
            get { return m_King; }
            set { m_King = value; }
        }

        public Int32 Castle
        {
            get { return m_Castle; }
            set { m_Castle = value; }
        }

        public Int32 Wall
        {
            get { return m_Wall; }
            set { m_Wall = value; }
        }

        public Int32 Shield
        {
            get { return m_Shield; }
            set { m_Shield = value; }
        }
    }
}

/*
 * Sets up the shared GameState, builds a shuffled deck for each side, deals both hands, prints
 * both sides, then plays a single computer move: one playable card with its sound, or a discard.
 * GameMethods fills GS.CardList and the starting stats before any deck is built, and both decks
 * are built from that one list. CardAudioEvent turns the played card into a sound, and PrintPlayer
 * writes the text that ProgramTests match.
 */
using System;

using GameDataStructs;
using GameDataMethods;
using CastleSiegeAI;
using CastleSiegeAudio;

namespace CastleSiege
{
    public class Program
    {
        //Loads the game from GameData.xml in the working directory, deals
        //both hands and asks the computer opponent for its move.
        public static void Main(String[] args)
        {
            GameState GS = GameState.Instance;
            // The card list must be filled before ShuffleCardList runs; PopulateStartingValues
            // then writes the starting stats of both sides into the same GameState.
            GS.CardList = GameMethods.Instance.PopulateCardList();
            GameMethods.Instance.PopulateStartingValues(ref GS);

            // The tests show that the shuffle works on the list in place and that the deck deals
            // in list order, so the AI's deck is a second reshuffle of the same list, queued after
            // the user's.
            GS.User.Deck = GameMethods.Instance.FillPlayerDeck(GameMethods.Instance.ShuffleCardList(GS.CardList));
            GS.AI.Deck = GameMethods.Instance.FillPlayerDeck(GameMethods.Instance.ShuffleCardList(GS.CardList));
            // Both hands are filled for User.HandSize slots, so the AI hand needs at least as many
            // slots and each deck at least that many cards, since Dequeue on an empty Queue
            // throws.
            for (Int32 i = 0; i < GS.User.HandSize; i++)
            {
                // Deck is a non-generic Queue, so each card comes back as object and needs the
                // cast.
                GS.User.Hand[i] = (Card)GS.User.Deck.Dequeue();
                GS.AI.Hand[i] = (Card)GS.AI.Deck.Dequeue();
            }

            PrintPlayer("Player", GS.User);
            PrintPlayer("AI", GS.AI);

            //Copies of a card share one Card object, so Playable is set for
            //the side about to move, right before it moves.
            foreach (Card C in GS.AI.Hand)
            {
                // A card of any type not listed here keeps whatever Playable it already had.
                switch (C.CardType)
                {
                    case CardType.Masonry:
                        // Example from ProgramTests: a cost 2 card is playable at Stone 2, because
                        // the test uses <=, and unplayable at Stone 1.
                        C.Playable = C.Cost <= GS.AI.Stone;
                        break;
                    case CardType.Barracks:
                        C.Playable = C.Cost <= GS.AI.Recruits;
                        break;
                    case CardType.Shrine:
                        C.Playable = C.Cost <= GS.AI.Mana;
                        break;
                }
            }

            GameAI AI = new GameAI();
            // FindCardToPlay sets card through ref only when it returns true, so the 0 is never
            // used otherwise.
            Int32 card = 0;
            if (AI.FindCardToPlay(GS, ref card))
            {
                Console.WriteLine("AI plays " + GS.AI.Hand[card].Title);
                new GameAudio().PlayAudioEvent(CardAudioEvent(GS.AI.Hand[card]));
                //Play is asynchronous: the sound stops when the program ends.
                Console.ReadLine();
            }
            else
            {
                // FindCardToDiscard returns a hand index; the tests expect the card with the
                // largest shortfall between its cost and the matching material.
                Console.WriteLine("AI discards " + GS.AI.Hand[AI.FindCardToDiscard(GS.AI)].Title);
            }
        }

        /// <summary>
        /// The target decides first, and each target listed in the first switch returns at once;
        /// for example, a Barracks card aimed at EnemyWall falls through to the second switch and
        /// gives WarriorAttack.
        /// </summary>
        static GameAudioEvents CardAudioEvent(Card C)
        {
            switch (C.Target)
            {
                case TargetType.PlayerMasonry:
                case TargetType.PlayerBarracks:
                case TargetType.PlayerShrine:
                    return GameAudioEvents.LevelUp;
                case TargetType.PlayerWall:
                case TargetType.PlayerCastle:
                    return GameAudioEvents.BuildWallCastle;
                case TargetType.PlayerKing:
                    return GameAudioEvents.HealKing;
                case TargetType.PlayerShield:
                case TargetType.EnemyShield:
                case TargetType.PlayerEnemyShield:
                    return GameAudioEvents.Shield;
                case TargetType.PlayerStone:
                case TargetType.PlayerRecruits:
                case TargetType.PlayerMana:
                case TargetType.AllPlayerMaterials:
                    return GameAudioEvents.Conjure;
                case TargetType.EnemyStone:
                case TargetType.EnemyRecruits:
                case TargetType.EnemyMana:
                    return GameAudioEvents.SabotageMats;
                case TargetType.AllEnemyMaterials:
                    return GameAudioEvents.StealMats;
                case TargetType.AllMaterials:
                    return GameAudioEvents.Eradicate;
                case TargetType.EnemyKing:
                    return GameAudioEvents.RogueAttack;
            }
            //Attack, EnemyWall and EnemyCastle sound by who attacks.
            switch (C.CardType)
            {
                case CardType.Barracks:
                    return GameAudioEvents.WarriorAttack;
                case CardType.Shrine:
                    return GameAudioEvents.MageAttack;
            }
            // Reached by an Attack, EnemyWall or EnemyCastle card of any type other than Barracks
            // or Shrine, such as Masonry.
            return GameAudioEvents.DefaultAttack;
        }

        /// <summary>
        /// ProgramTests look for text like "AI: Masonry 0, Stone 2,", so changing these labels or
        /// their order breaks those tests.
        /// </summary>
        static void PrintPlayer(String Name, Player P)
        {
            Console.WriteLine(Name + ": Masonry " + P.Masonry + ", Stone " + P.Stone +
                ", Barracks " + P.Barracks + ", Recruits " + P.Recruits +
                ", Shrine " + P.Shrine + ", Mana " + P.Mana +
                ", King " + P.King + ", Castle " + P.Castle +
                ", Wall " + P.Wall + ", Shield " + P.Shield);
            // Every hand slot is read, so each slot must hold a card by this point.
            foreach (Card C in P.Hand)
            {
                Console.WriteLine("  " + C.Title + " (" + C.CardType + ", " + C.Target +
                    ", value " + C.Value + ", cost " + C.Cost + ")");
            }
        }
    }
}

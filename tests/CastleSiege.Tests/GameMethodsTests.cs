/*
 * Checks that GameMethods reads cards and starting stats from a GameData.xml the test writes, and
 * that shuffling and dealing keep every card. UseGameData is also used by ProgramTests to give
 * Program.Main its data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

using GameDataStructs;
using GameDataMethods;

// The working directory and GameState.Instance are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CastleSiege.Tests
{
    public class GameMethodsTests
    {
        // Writes a GameData.xml of the test's own into a new folder and makes it the working directory.
        public static void UseGameData(String xml)
        {
            // A random folder name gives each call a fresh folder, so no GameData.xml from an
            // earlier test is read.
            String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "GameData.xml"), "<GameData>" + xml + "</GameData>");
            // This changes the working directory for the whole process, which is why parallel runs
            // are turned off above.
            Directory.SetCurrentDirectory(folder);
        }

        [Fact]
        public void SetsUpTheDeckAndBothSidesFromGameData()
        {
            // The lowercase 'shrine' and mixed-case 'playerKING' expect names to be parsed without
            // regard to case; the card with quantity 0 should add nothing, leaving three entries.
            UseGameData(
                "<Player masonry='1' stone='2' barracks='3' recruits='4' shrine='5' mana='6' king='7' castle='8' wall='9' shield='10' />" +
                "<AI masonry='11' stone='12' barracks='13' recruits='14' shrine='15' mana='16' king='17' castle='18' />" +
                "<Card type='shrine' title='Heal' target='playerKING' value='6' cost='4' quantity='3' />" +
                "<Card type='Masonry' title='None' target='PlayerWall' value='1' cost='1' quantity='0' />");

            List<Card> cards = GameMethods.Instance.PopulateCardList();
            Assert.Equal(3, cards.Count);
            // Copies of one card are expected to be the same object, not equal clones.
            Assert.Same(cards[0], cards[2]);
            Assert.Equal(CardType.Shrine, cards[0].CardType);
            Assert.Equal(TargetType.PlayerKing, cards[0].Target);
            Assert.Equal("Heal", cards[0].Title);
            Assert.Equal(6, cards[0].Value);
            Assert.Equal(4, cards[0].Cost);

            GameState GS = GameState.Instance;
            GameMethods.Instance.PopulateStartingValues(ref GS);
            Player U = GS.User;
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 },
                new[] { U.Masonry, U.Stone, U.Barracks, U.Recruits, U.Shrine, U.Mana, U.King, U.Castle, U.Wall, U.Shield });
            Player A = GS.AI;
            // The AI element sets no wall or shield, so both are expected to be 0.
            Assert.Equal(new[] { 11, 12, 13, 14, 15, 16, 17, 18, 0, 0 },
                new[] { A.Masonry, A.Stone, A.Barracks, A.Recruits, A.Shrine, A.Mana, A.King, A.Castle, A.Wall, A.Shield });
        }

        [Fact]
        public void ShuffleKeepsTheCardsAndTheDeckDealsInListOrder()
        {
            // Each card's Value serves as its identity, from 0 to 19.
            List<Card> cards = Enumerable.Range(0, 20).Select(i => new Card { Value = i }).ToList();
            List<Card> before = cards.ToList();

            List<Card> shuffled = GameMethods.Instance.ShuffleCardList(cards);
            // The shuffle is expected to reorder the given list and return it, not a new list.
            Assert.Same(cards, shuffled);
            // Sorting both by Value checks that the same cards are present, whatever order the
            // shuffle left.
            Assert.Equal(before.OrderBy(C => C.Value), shuffled.OrderBy(C => C.Value));

            System.Collections.Queue deck = GameMethods.Instance.FillPlayerDeck(shuffled);
            foreach (Card C in shuffled)
            {
                // The deck is expected to deal the cards in list order and then be empty.
                Assert.Same(C, deck.Dequeue());
            }
            Assert.Empty(deck);
        }
    }
}

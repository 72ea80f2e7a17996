/*
 * Tests the computer opponent's choices by loading a hand into a Player, placing both players in
 * the shared GameState and reading the index that FindCardToPlay reports. Each case sets only the
 * stats a rule looks at, so changing a threshold or the order of the rules changes an expected
 * index. FindCardToDiscard is tested on a Player alone.
 */
using System;
using Xunit;

using GameDataStructs;
using CastleSiegeAI;

namespace CastleSiege.Tests
{
    public class GameAITests
    {
        /// <summary>
        /// Cost stays at its default, so only the target, value and type differ between the cards
        /// built here.
        /// </summary>
        static Card C(TargetType Target, Int32 Value = 0, CardType Type = CardType.Masonry)
        {
            return new Card { Target = Target, Value = Value, CardType = Type };
        }

        // Deals the cards into the AI's hand, fills the other slots with unplayable cards and returns
        // the index FindCardToPlay picks, or -1 when no rule finds one.
        static Int32 Play(Player AI, Player User, params Card[] Cards)
        {
            for (Int32 i = 0; i < AI.HandSize; i++)
            {
                AI.Hand[i] = i < Cards.Length ? Cards[i] : new Card { Playable = false, Value = 50 };
            }
            // GameState.Instance is one shared object, so each call overwrites its AI and User;
            // the assembly turns off parallel test runs for this reason.
            GameState GS = GameState.Instance;
            GS.AI = AI;
            GS.User = User;
            Int32 card = -1;
            return new GameAI().FindCardToPlay(GS, ref card) ? card : -1;
        }

        [Fact]
        public void PlaysTheCardOfTheHighestPriorityRule()
        {
            // The cards are in a different order from the rule priority, so the index chosen shows
            // which rule won, not which card came first.
            Card[] hand = { C(TargetType.Attack, 6, CardType.Barracks), C(TargetType.PlayerShield, 3),
                C(TargetType.PlayerCastle, 8), C(TargetType.PlayerWall, 5), C(TargetType.PlayerKing, 6),
                C(TargetType.PlayerMasonry, 1), C(TargetType.EnemyShield, 3), C(TargetType.AllMaterials, 2) };
            Player user = new Player { Shield = 8, Stone = 10, Recruits = 10 };

            // At King 20 the king card at index 4 is expected; raising King to 60 moves the choice
            // to the castle card (Castle 30), Castle 80 moves it to the wall card (Wall 10), and
            // Wall 30 leaves the masonry card at index 5.
            Assert.Equal(4, Play(new Player { King = 20, Castle = 30, Wall = 10, Recruits = 5 }, user, hand));
            Assert.Equal(2, Play(new Player { King = 60, Castle = 30, Wall = 10, Recruits = 5 }, user, hand));
            Assert.Equal(3, Play(new Player { King = 60, Castle = 80, Wall = 10, Recruits = 5 }, user, hand));
            Assert.Equal(5, Play(new Player { King = 60, Castle = 80, Wall = 30, Recruits = 5 }, user, hand));
        }

        [Fact]
        public void KingCastleAndWallRulesKeepTheirThresholds()
        {
            Player user = new Player();
            Card[] kingOrCastle = { C(TargetType.PlayerKing), C(TargetType.PlayerCastle, 5) };
            // King 24 puts the king card ahead of a castle card at Castle 50, and King 25 does
            // not; on its own, the king card is still expected at King 74 but not at King 75.
            Assert.Equal(0, Play(new Player { King = 24, Castle = 50 }, user, kingOrCastle));
            Assert.Equal(1, Play(new Player { King = 25, Castle = 50 }, user, kingOrCastle));
            Assert.Equal(0, Play(new Player { King = 74 }, user, C(TargetType.PlayerKing)));
            Assert.Equal(-1, Play(new Player { King = 75 }, user, C(TargetType.PlayerKing)));

            Card[] castleOrMasonry = { C(TargetType.PlayerCastle, 5), C(TargetType.PlayerMasonry) };
            // The castle card beats masonry up to Castle 74, and beats a wall card at Wall 50 up
            // to Castle 99.
            Assert.Equal(0, Play(new Player { Castle = 74 }, user, castleOrMasonry));
            Assert.Equal(1, Play(new Player { Castle = 75 }, user, castleOrMasonry));
            Card[] castleOrWall = { C(TargetType.PlayerCastle, 5), C(TargetType.PlayerWall, 1) };
            Assert.Equal(0, Play(new Player { Castle = 99, Wall = 50 }, user, castleOrWall));
            Assert.Equal(1, Play(new Player { Castle = 100, Wall = 50 }, user, castleOrWall));

            Card[] wallOrMasonry = { C(TargetType.PlayerWall, 5), C(TargetType.PlayerMasonry) };
            // The wall card beats masonry up to Wall 24, and beats a king card at King 50 up to
            // Wall 69.
            Assert.Equal(0, Play(new Player { Wall = 24 }, user, wallOrMasonry));
            Assert.Equal(1, Play(new Player { Wall = 25 }, user, wallOrMasonry));
            Card[] wallOrKing = { C(TargetType.PlayerWall, 5), C(TargetType.PlayerKing) };
            Assert.Equal(0, Play(new Player { Wall = 69, King = 50 }, user, wallOrKing));
            Assert.Equal(1, Play(new Player { Wall = 70, King = 50 }, user, wallOrKing));
        }

        [Fact]
        public void ShieldAndMaterialRulesKeepTheirThresholds()
        {
            Player ai = new Player();
            Card[] shields = { C(TargetType.EnemyShield), C(TargetType.PlayerEnemyShield) };
            // Enemy Shield 6 picks EnemyShield, 5 picks PlayerEnemyShield, and at 4 neither card
            // is expected.
            Assert.Equal(0, Play(ai, new Player { Shield = 6 }, shields));
            Assert.Equal(1, Play(ai, new Player { Shield = 5 }, shields));
            Assert.Equal(-1, Play(ai, new Player { Shield = 4 }, shields));

            Card[] allMaterials = { C(TargetType.AllEnemyMaterials), C(TargetType.AllMaterials) };
            // At enemy Stone 6, Recruits 5 and Mana 5 the AllMaterials card ranks above
            // AllEnemyMaterials, although the next line shows AllEnemyMaterials alone is played at
            // the same stats; one less Stone makes neither card playable.
            Assert.Equal(1, Play(ai, new Player { Stone = 6, Recruits = 5, Mana = 5 }, allMaterials));
            Assert.Equal(-1, Play(ai, new Player { Stone = 5, Recruits = 5, Mana = 5 }, allMaterials));
            Assert.Equal(0, Play(ai, new Player { Stone = 6, Recruits = 5, Mana = 5 }, C(TargetType.AllEnemyMaterials)));

            Card[] enemyMaterials = { C(TargetType.EnemyStone), C(TargetType.EnemyRecruits), C(TargetType.EnemyMana) };
            // Only the enemy's Mana is set, so index 2, the EnemyMana card, is expected at 10 and
            // no card at 9.
            Assert.Equal(2, Play(ai, new Player { Mana = 10 }, enemyMaterials));
            Assert.Equal(-1, Play(ai, new Player { Mana = 9 }, enemyMaterials));
        }

        [Fact]
        public void KingAttacksAndAttacksRankByRecruitsOrMana()
        {
            Player user = new Player();
            Card[] kingAttacks = { C(TargetType.EnemyKing, 0, CardType.Barracks), C(TargetType.EnemyKing, 0, CardType.Shrine) };
            // The expected pick follows the AI's larger material: Mana 7 over Recruits 3 picks the
            // Shrine card, and Recruits 8 picks the Barracks card; with both at zero no king
            // attack is expected.
            Assert.Equal(1, Play(new Player { Recruits = 3, Mana = 7 }, user, kingAttacks));
            Assert.Equal(0, Play(new Player { Recruits = 8, Mana = 7 }, user, kingAttacks));
            Assert.Equal(-1, Play(new Player(), user, kingAttacks));

            Card[] attacks = { C(TargetType.Attack, 0, CardType.Barracks), C(TargetType.Attack, 0, CardType.Shrine) };
            Assert.Equal(1, Play(new Player { Recruits = 3, Mana = 7 }, user, attacks));
            Assert.Equal(0, Play(new Player { Recruits = 8, Mana = 7 }, user, attacks));
        }

        [Fact]
        public void BuildingAndMaterialCardsGoToTheLowestMaterial()
        {
            Player user = new Player();
            // Mana 3 is the AI's lowest material, so the shrine card and then the mana card (index
            // 1 in the second hand) are expected.
            Player ai = new Player { Stone = 5, Recruits = 4, Mana = 3 };
            Assert.Equal(2, Play(ai, user, C(TargetType.PlayerMasonry), C(TargetType.PlayerBarracks), C(TargetType.PlayerShrine)));
            Assert.Equal(1, Play(ai, user, C(TargetType.PlayerStone), C(TargetType.PlayerMana), C(TargetType.PlayerRecruits)));
        }

        [Fact]
        public void UnplayableCardsAreNeverChosen()
        {
            Card king = C(TargetType.PlayerKing, 9);
            king.Playable = false;
            // The king card would win at King 10, but because it is unplayable the shield card at
            // index 1 is expected.
            Assert.Equal(1, Play(new Player { King = 10 }, new Player(), king, C(TargetType.PlayerShield, 1)));
        }

        [Fact]
        public void DiscardsTheCardFurthestFromAffordable()
        {
            Player ai = new Player { Stone = 4, Recruits = 2, Mana = 10 };
            for (Int32 i = 0; i < ai.HandSize; i++)
            {
                // With all cards at their defaults nothing is out of reach, and slot 0 is
                // expected.
                ai.Hand[i] = new Card();
            }
            Assert.Equal(0, new GameAI().FindCardToDiscard(ai));

            // The shortfalls are Masonry 12 - 4 Stone = 8, Barracks 11 - 2 Recruits = 9 and Shrine
            // 18 - 10 Mana = 8, so the Barracks card at index 4 is expected.
            ai.Hand[2] = new Card { CardType = CardType.Masonry, Cost = 12 };
            ai.Hand[4] = new Card { CardType = CardType.Barracks, Cost = 11 };
            ai.Hand[6] = new Card { CardType = CardType.Shrine, Cost = 18 };
            Assert.Equal(4, new GameAI().FindCardToDiscard(ai));
        }
    }
}

using System;
using GameDataStructs;

namespace CastleSiegeAI
{
    /// <summary>
    /// Rule-based opponent. It reads GS.AI and GS.User, writes the chosen hand index through the
    /// ref parameter, and never changes the game state.
    /// </summary>
    public class GameAI
    {
        #region Strategic Targets

        // If you can cast a spell this turn and your King has less
        // than 25 health, PLAY THAT CARD.. . . REHAB!
        //
        private bool FindCardForRule1(GameState GS,ref Int32 Card)
        {
            // Takes the first playable card that targets PlayerKing, not the strongest one. The
            // King < 25 check does not depend on the card, so below that threshold any such card
            // qualifies.
            for (int index = 0; index < GS.AI.HandSize; index++)
            {
                if (GS.AI.Hand[index].Playable &&
                    GS.AI.Hand[index].Target == TargetType.PlayerKing &&
                    GS.AI.King < 25)
                {
                    Card = index;
                    return true;
                }
            }
            return false;
        }

        //Look for the Strongest Card in your hand that heals your 
        //Castle. If Castle is already at least 75 don't heal. 
        //
        private bool FindCardForRule2(GameState GS, ref Int32 Card)
        {
            // Starting at 0 means cards with Value 0 or below are never chosen. If no card
            // qualifies, Card is left unchanged and false is returned.
            Int32 greatestPoints = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerCastle &&
                    GS.AI.Castle < 75 &&
                    GS.AI.Hand[i].Value > greatestPoints)
                {
                    greatestPoints = GS.AI.Hand[i].Value;
                    index = i;
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }


            //Look for the Strongest Card in your hand that heals your 
            //Wall. If Wall is >= 25 do not heal.
            //
            private bool FindCardForRule3(GameState GS, ref Int32 Card)
        {
            Int32 greatestPoints = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerWall &&
                    GS.AI.Wall < 25 &&
                    GS.AI.Hand[i].Value > greatestPoints)
                {
                    greatestPoints = GS.AI.Hand[i].Value;
                    index = i;
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }

        //Look for a card that heals the Resource for the least amount of your three resources

        private bool FindCardForRule4(GameState GS, ref Int32 Card)
        {
            // Temp carries over from the previous card. A playable card with a target outside the
            // three cases is compared using the last value set, or MaxValue if none was set yet.
            Int32 Resources = Int32.MaxValue;
            Int32 index = Int32.MaxValue;
            Int32 Temp = Int32.MaxValue;
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable)
                {
                    switch (GS.AI.Hand[i].Target)
                    {
                        case TargetType.PlayerMasonry:
                            Temp = GS.AI.Stone;
                            break;
                        case TargetType.PlayerBarracks:
                            Temp = GS.AI.Recruits;
                            break;
                        case TargetType.PlayerShrine:
                            Temp = GS.AI.Mana;
                            break;
                    }
                    // A strict < keeps the earliest card on ties. For example, Stone 3 and Mana 3
                    // pick whichever card comes first in the hand.
                    if (Temp < Resources)
                    {
                        Resources = Temp;
                        index = i;
                    }
                }
            }
            // This stays at MaxValue only when no matching card was seen. That assumes no resource
            // counter is ever exactly Int32.MaxValue.
            if (Resources < Int32.MaxValue)
            {
                Card = index;
                return true;
            }
            return false;
        }

        //Look for the Strongest card in your hand that does damage to the enemy's King,
        //judged by your Recruits or Mana depending on the card's type.
        //

        private bool FindCardForRule5(GameState GS, ref Int32 Card)
        {
            // The card is ranked by the AI's Recruits or Mana, not by its own Value. A Masonry
            // card keeps the Temp from the previous match.
            Int32 greatestPoints = 0;
            Int32 Temp = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.EnemyKing)
                {
                    // Every candidate of the same type gets the same score, so the first Barracks
                    // or Shrine card seen wins for its type.
                    switch (GS.AI.Hand[i].CardType)
                    {
                        case CardType.Barracks:
                            Temp = GS.AI.Recruits;
                            break;
                        case CardType.Shrine:
                            Temp = GS.AI.Mana;
                            break;
                    }
                    if (Temp > greatestPoints)
                    {
                        greatestPoints = Temp;
                        index = i;
                    }
                }
            }
            // When the matching resource is 0, the card is skipped even if it is playable.
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }

        //If you can play a card this turn which takes away your enemy's
        //shields while he has more than 5, DO IT regardless of damage!... . . YOU ARE EXPOSED!
        //
        private bool FindCardForRule6(GameState GS, ref Int32 Card)
        {
            // Returns the first match. Shield > 5 means 6 or more is needed.
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.EnemyShield &&
                    GS.User.Shield > 5)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }

        //Play cards which affect both your shields and your enemy's shields
        //while the enemy has more than 4 shields
        private bool FindCardForRule7(GameState GS, ref Int32 Card)
        {
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerEnemyShield &&
                    GS.User.Shield > 4)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }


        //Look for the Strongest attack card in your hand, judged by your
        //Recruits or Mana depending on the card's type.
        //
        private bool FindCardForRule8(GameState GS, ref Int32 Card)
        {
            Int32 greatestPoints = 0;
            Int32 Temp = 0;
            Int32 index = 0;

            // Same ranking as rule 5, but for Attack cards.
            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.Attack)
                {
                    switch (GS.AI.Hand[i].CardType)
                    {
                        case CardType.Barracks:
                            Temp = GS.AI.Recruits;
                            break;
                        case CardType.Shrine:
                            Temp = GS.AI.Mana;
                            break;
                    }
                    if (Temp > greatestPoints)
                    {
                        greatestPoints = Temp;
                        index = i;
                    }
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }
            return false;
        }

        //If you can play a card this turn which affects all materials while your
        //opponent holds more than 15 in total, DO IT regardless... . . you think ahead.
        //let the enemy starve!.. . . ATTACK EARLY!!
        //
        private bool FindCardForRule9(GameState GS, ref Int32 Card)
        {
            // The enemy total is computed once, outside the loop. Total > 15 means 16 or more, for
            // example 6 + 5 + 5.
            Int32 Total = GS.User.Stone + GS.User.Recruits + GS.User.Mana;
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.AllMaterials &&
                   Total > 15)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }

        //If you can play a card this turn which takes materials from your opponent
        //and his total materials is greater than 15, DO IT regardless... . . you think ahead.
        //let the enemy starve!.. . . ATTACK EARLY!!
        //
        private bool FindCardForRule10(GameState GS, ref Int32 Card)
        {
            Int32 Total = GS.User.Stone + GS.User.Recruits + GS.User.Mana;
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.AllEnemyMaterials &&
                    Total > 15)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }
        //If the enemy has 10 or more of any material and you can take it
        //from him, DO IT!!. . . . STARVE HIM!!
        //
        private bool FindCardForRule11(GameState GS, ref Int32 Card)
        {
            // Temp is not reset for each card. After an enemy-material card has set it above 9, a
            // later playable card of any target also passes the check.
            Int32 Temp = 0;
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable)
                {
                    switch (GS.AI.Hand[i].Target)
                    {
                        case TargetType.EnemyStone:
                            Temp = GS.User.Stone;
                            break;
                        case TargetType.EnemyRecruits:
                            Temp = GS.User.Recruits;
                            break;
                        case TargetType.EnemyMana:
                            Temp = GS.User.Mana;
                            break;

                    }
                    // Temp > 9 means 10 or more.
                    if (Temp > 9)
                    {
                        Card = i;
                        return true;
                    }
                }
            }
            return false;
        }

        //Look for a card that adds to whichever of your resources (stone, recruit,
        //or mana) is lowest. . . . Protect Yourself!!
        //
        private bool FindCardForRule12(GameState GS, ref Int32 Card)
        {
            // The same logic as rule 4, but matching cards that add materials directly rather than
            // buildings.
            Int32 Resources = Int32.MaxValue;
            Int32 index = Int32.MaxValue;
            Int32 Temp = Int32.MaxValue;
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable)
                {
                    switch (GS.AI.Hand[i].Target)
                    {
                        case TargetType.PlayerStone:
                            Temp = GS.AI.Stone;
                            break;
                        case TargetType.PlayerRecruits:
                            Temp = GS.AI.Recruits;
                            break;
                        case TargetType.PlayerMana:
                            Temp = GS.AI.Mana;
                            break;
                    }
                    if (Temp < Resources)
                    {
                        Resources = Temp;
                        index = i;
                    }
                }
            }
            if (Resources < Int32.MaxValue)
            {
                Card = index;
                return true;
            }
            return false;
        }

        //Look for the Strongest Card in your hand that heals your castle,
        //as long as the castle is below 100.
        //
        private bool FindCardForRule13(GameState GS, ref Int32 Card)
        {
            // Rule 2 with the castle limit raised from 75 to 100.
            Int32 greatestPoints = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerCastle &&
                    GS.AI.Castle < 100 &&
                    GS.AI.Hand[i].Value > greatestPoints)
                {
                    greatestPoints = GS.AI.Hand[i].Value;
                    index = i;
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }

        //Look for the Strongest Card in your hand that heals your wall,
        //as long as the wall is below 70.
        //
        private bool FindCardForRule14(GameState GS, ref Int32 Card)
        {
            // Rule 3 with the wall limit raised from 25 to 70.
            Int32 greatestPoints = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerWall &&
                    GS.AI.Wall < 70 &&
                    GS.AI.Hand[i].Value > greatestPoints)
                {
                    greatestPoints = GS.AI.Hand[i].Value;
                    index = i;
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }

        //Look for a Card in your hand that heals your King. If the King
        //is at least greater than or equal to 75 in health then don't play
        private bool FindCardForRule15(GameState GS, ref Int32 Card)
        {
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerKing &&
                    GS.AI.King < 75)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }

        //If you can play a card which adds to your shields, DO IT.
        private bool FindCardForRule16(GameState GS, ref Int32 Card)
        {
            for (int i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Target == TargetType.PlayerShield)
                {
                    Card = i;
                    return true;
                }
            }
            return false;
        }

        //Otherwise play the playable card with the highest value.
        //
        private bool FindCardForRule17(GameState GS, ref Int32 Card)
        {
            // This is the fallback: the playable card with the highest positive Value. It returns
            // false when every playable card has Value 0 or below.
            Int32 greatestPoints = 0;
            Int32 index = 0;

            for (Int32 i = 0; i < GS.AI.HandSize; i++)
            {
                if (GS.AI.Hand[i].Playable &&
                    GS.AI.Hand[i].Value > greatestPoints)
                {
                    greatestPoints = GS.AI.Hand[i].Value;
                    index = i;
                }
            }
            if (greatestPoints > 0)
            {
                Card = index;
                return true;
            }

            return false;
        }
        #endregion Strategic Targets

        /// <summary>
        /// The rules run in a fixed priority order, and the first one that returns true decides the
        /// card. Moving a rule changes how the AI behaves, and Card is only written when the result
        /// is true.
        /// </summary>
        public bool FindCardToPlay(GameState GS, ref Int32 Card)
        {
            if (FindCardForRule1(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule2(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule3(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule4(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule5(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule6(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule7(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule8(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule9(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule10(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule11(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule12(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule13(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule14(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule15(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule16(GS, ref Card))
            {
                return true;
            }
            else if (FindCardForRule17(GS, ref Card))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Discards the card furthest from affordable, measured as Cost minus the matching
        /// resource. Example: Cost 12 with Stone 4 gives 8.
        /// </summary>
        public int FindCardToDiscard(Player AI)
        {
            Int32 result = 0;
            Int32 Resources = 0;
            Int32 greatestCost = 0;

            for (Int32 i = 0; i < AI.HandSize; i++)
            {
                switch (AI.Hand[i].CardType)
                {

                    case CardType.Masonry:
                        Resources = AI.Stone;
                        break;
                    case CardType.Barracks:
                        Resources = AI.Recruits;
                        break;
                    case CardType.Shrine:
                        Resources = AI.Mana;
                        break;
                }
                // When every card is affordable, no difference exceeds 0 and index 0 is returned.
                // Ties keep the earlier card.
                if (AI.Hand[i].Cost - Resources > greatestCost)
                {
                    greatestCost = AI.Hand[i].Cost - Resources;
                    result = i;
                }
            }
            return result;
        }
    }
}

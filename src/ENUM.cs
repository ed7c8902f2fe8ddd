/*
 * The player's factions, numbered like GlobalCtrl.Race so that either indexes player.relationship.
 */
public class ENUM
{
    public enum Factions
    {
        WARRIOR = 0,
        FAIRY = 1,
        GHOST = 2,
        MAGE = 3,
        ANGEL = 4,
        DEMON = 5
    }
}

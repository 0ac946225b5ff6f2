namespace MEDesign
{
    /// <summary>
    /// Values start at 1, so a default-initialised field holds 0, which matches no named rating.
    /// </summary>
    public enum eRehabRate
    {
        EXCELLENT = 1,
        GOOD = 2,
        FAIR = 3,
        POOR = 4,
        VERYPOOR = 5
    }

    public enum eSealantType
    {
        NONE = 0,
        PREFORMED = 1
    }

    public enum eShoulderType
    {
        SEPARATE = 0,
        MONOLITH = 1,
        ASPHALT = 2,
        GRANULAR = 3
    }

    public enum eTerrainType
    {
        LEVEL = 0,
        ROLLING = 1
    }

    /// <summary>
    /// Values equal their class numbers, so casting an int class number gives the member directly;
    /// classes below 4 have no member.
    /// </summary>
    public enum eTrafficClass
    {
        Class4 = 4,
        Class5 = 5,
        Class6 = 6,
        Class7 = 7,
        Class8 = 8,
        Class9 = 9,
        Class10 = 10,
        Class11 = 11,
        Class12 = 12,
        Class13 = 13
    }

    public enum eTrafficGrowth
    {
        None = 0,
        Linear = 1,
        Compound = 2
    }

    public enum eUnitType
    {
        METRIC = 0,
        ENGLISH = 1
    }

    public enum loginTypeMessage
    {
        invalidadmin = 1,
        invalidnonadmin = 2,
        validfirst = 3,
        validnonadmin = 4,
        validadmin = 5
    }
}

/// <summary>
/// Three string IDs, and the prices 25 and 50 for a clue and a solution.
/// </summary>
public static class Constants
{
    public const string CREDIT100_ID = "credit100";
    public const string CREDIT300_ID = "credit300";
    public const string CREDIT900_ID = "credit900";

    public const int CLUE_PRICE = 25;
    public const int SOLUTION_PRICE = 50;
}

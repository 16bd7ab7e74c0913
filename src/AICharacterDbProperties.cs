namespace QuaviNia.XTime.AICharacter;

public static class AICharacterDbProperties
{
    public static string DbTablePrefix { get; set; } = "AICharacter";

    /// <summary>
    /// Null places the tables in the database provider's default schema.
    /// </summary>
    public static string DbSchema { get; set; } = null;
}

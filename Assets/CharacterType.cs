/// <summary>
/// Lists the character kinds a script can name; White is the only one.
/// </summary>
public enum CharacterType
{
    White
}

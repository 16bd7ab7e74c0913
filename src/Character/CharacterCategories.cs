using System;

namespace QuaviNia.XTime.AICharacter.Character
{
    /// <summary>
    /// Links a character to one of its categories; the pair is the key.
    /// </summary>
    public class CharacterCategories
    {
        public Guid CharacterId { get; set; }
        public Guid CategoryId { get; set; }
    }
}

/*
 * Settings entity holding only its Guid key, Id.
 */
using System;

namespace QuaviNia.XTime.AICharacter.Character
{
    public class CharacterSettings
    {
        public Guid Id { get; set; }
    }
}

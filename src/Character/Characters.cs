/*
 * Character entity holding only its Guid key, Id.
 */
using System;

namespace QuaviNia.XTime.AICharacter.Character
{
    public class Characters
    {
        public Guid Id { get; set; }
    }
}

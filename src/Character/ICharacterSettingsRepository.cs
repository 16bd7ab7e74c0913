/*
 * Repository for CharacterSettings, keyed by Guid, adding no members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AICharacter.Character
{
    public interface ICharacterSettingsRepository : IRepository<CharacterSettings, Guid>
    {
    }
}

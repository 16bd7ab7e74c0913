/*
 * Repository for Characters, keyed by Guid, adding no members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AICharacter.Character
{
    public interface ICharactersRepository : IRepository<Characters, Guid>
    {
    }
}

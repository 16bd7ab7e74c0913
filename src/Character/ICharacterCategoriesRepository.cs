/*
 * Repository for character–category links, which have no single key type.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.AICharacter.Character
{
    public interface ICharacterCategoriesRepository : IRepository<CharacterCategories>
    {
    }
}

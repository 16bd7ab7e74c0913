/*
 * Supplies the eager-loading hook for CharacterSettings queries; either branch returns the same
 * queryable, with no Include calls added.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace QuaviNia.XTime.AICharacter.Character
{
    public static class CharacterSettingsEfCoreQueryableExtensions
    {
        public static IQueryable<CharacterSettings> IncludeDetails(this IQueryable<CharacterSettings> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}

/*
 * Works out what to insert, update and delete when a saved list of scale-service schedules or
 * rules is replaced by an edited list. DiffSchedules and DiffRules turn null lists into empty
 * ones, then call the generic DiffBy with the row's key and a private content comparer. DiffBy
 * indexes both lists by key and sorts each key into insert, delete or update. Only the comparer's
 * Equals decides updates, and both comparers leave the key field out. Each call returns a new
 * DiffResult with its own three lists and shares no state with other calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Helper genérico para calcular inserções, deleções e updates.
    /// </summary>
    public static class ScaleServiceDiffUtils
    {
        /// <summary>
        /// Representa o resultado de uma diff genérica.
        /// </summary>
        public sealed class DiffResult<T>
        {
            /// <summary>
            /// The lists start empty, so a result with no differences has three empty lists rather
            /// than nulls.
            /// </summary>
            public List<T> ToInsert { get; } = new();
            /// <summary>
            /// Holds the current, edited version of each changed row, not the original version.
            /// </summary>
            public List<T> ToUpdate { get; } = new();
            public List<T> ToDelete { get; } = new();
        }

        /// <summary>
        /// Faz a diff entre duas coleções, usando uma chave de correspondência.
        /// contentComparer indica o que deve ser considerado na comparação de UPDATE.
        /// Exemplo: compara só pelos campos que interessam para update.
        /// </summary>
        public static DiffResult<T> DiffBy<T, TKey>(IEnumerable<T> original, IEnumerable<T> current, Func<T, TKey> keySelector, IEqualityComparer<T> contentComparer)
        {
            // ToDictionary throws ArgumentException when two items in one list share a key, and
            // ArgumentNullException when a key is null. Each list must therefore have unique,
            // non-null keys. Example: original keys A,B,C and current keys B,C,D, where only C's
            // content changed, give ToInsert [D], ToDelete [A] and ToUpdate [current C]. B is
            // skipped.
            var originalDict = original.ToDictionary(keySelector);
            var currentDict = current.ToDictionary(keySelector);

            var result = new DiffResult<T>();

            // Inserts: está no current mas não no original
            foreach (var kvp in currentDict)
            {
                if (!originalDict.ContainsKey(kvp.Key))
                    result.ToInsert.Add(kvp.Value);
            }

            // Deletes: está no original mas não no current
            foreach (var kvp in originalDict)
            {
                if (!currentDict.ContainsKey(kvp.Key))
                    result.ToDelete.Add(kvp.Value);
            }

            // Updates: existem nos dois, mas conteúdo é diferente
            foreach (var kvp in currentDict)
            {
                // Only keys present in both lists reach the comparer, so an insert or a delete
                // never also appears in ToUpdate.
                if (originalDict.TryGetValue(kvp.Key, out var original_old))
                {
                    var current_new = kvp.Value;
                    // Only contentComparer.Equals is used here, so the comparer's GetHashCode is
                    // never called by this method.
                    if (!contentComparer.Equals(original_old, current_new))
                        result.ToUpdate.Add(current_new);
                }
            }

            return result;
        }

        // Comparadores específicos
        public static DiffResult<ScaleServiceScheduleDto> DiffSchedules(List<ScaleServiceScheduleDto> original, List<ScaleServiceScheduleDto> current)
        {
            // Null lists become empty lists. A null original therefore reports every current row
            // as an insert, and a null current reports every original row as a delete. Rows are
            // paired by IdScalesServicesSchedules.
            return DiffBy(original ?? new(), current ?? new(), x => x.IdScalesServicesSchedules, new ScaleServiceScheduleContentComparer());
        }

        public static DiffResult<ScaleServiceRuleDto> DiffRules(List<ScaleServiceRuleDto> original, List<ScaleServiceRuleDto> current)
        {
            // Works the same way as DiffSchedules, but pairs rows by IdScalesServicesRules.
            return DiffBy(original ?? new(), current ?? new(), x => x.IdScalesServicesRules, new ScaleServiceRuleContentComparer());
        }

        /// <summary>
        /// Comparador para ScaleServiceScheduleDto baseado no conteúdo relevante.
        /// </summary>
        private sealed class ScaleServiceScheduleContentComparer : IEqualityComparer<ScaleServiceScheduleDto>
        {
            /// <summary>
            /// Rows count as equal only when all fourteen listed fields match. If a field is added
            /// to this comparison, it must also be folded into GetHashCode below, or rows that
            /// compare equal could hash differently.
            /// </summary>
            public bool Equals(ScaleServiceScheduleDto x, ScaleServiceScheduleDto y)
            {
                // The same instance gives true at once. After that, one null and one non-null give
                // false; two nulls were already caught by ReferenceEquals.
                if (ReferenceEquals(x, y)) return true;
                if (x is null || y is null) return false;

                // Comparar todos os campos que podem alterar (exceto PK)
                return x.Id_ScalesServices == y.Id_ScalesServices
                    && x.IdSchedules == y.IdSchedules
                    && x.Seg == y.Seg
                    && x.Ter == y.Ter
                    && x.Qua == y.Qua
                    && x.Qui == y.Qui
                    && x.Sex == y.Sex
                    && x.Sab == y.Sab
                    && x.Dom == y.Dom
                    && x.Fer == y.Fer
                    && x.VFer == y.VFer
                    && x.AFer == y.AFer
                    && x.NumberOfEmpl == y.NumberOfEmpl
                    && x.NumberOfHoursCompensation == y.NumberOfHoursCompensation;
            }

            public int GetHashCode(ScaleServiceScheduleDto obj)
            {
                // Precisa do HashCode consistente com Equals
                unchecked
                {
                    // Folds the same fourteen fields, in the same order, with a
                    // multiply-by-23-and-add scheme. unchecked lets the int wrap on overflow
                    // instead of throwing in a checked build. Example: the first step gives 17*23
                    // = 391 plus the hash of Id_ScalesServices.
                    int hash = 17;
                    hash = hash * 23 + obj.Id_ScalesServices.GetHashCode();
                    hash = hash * 23 + obj.IdSchedules.GetHashCode();
                    hash = hash * 23 + obj.Seg.GetHashCode();
                    hash = hash * 23 + obj.Ter.GetHashCode();
                    hash = hash * 23 + obj.Qua.GetHashCode();
                    hash = hash * 23 + obj.Qui.GetHashCode();
                    hash = hash * 23 + obj.Sex.GetHashCode();
                    hash = hash * 23 + obj.Sab.GetHashCode();
                    hash = hash * 23 + obj.Dom.GetHashCode();
                    hash = hash * 23 + obj.Fer.GetHashCode();
                    hash = hash * 23 + obj.VFer.GetHashCode();
                    hash = hash * 23 + obj.AFer.GetHashCode();
                    hash = hash * 23 + obj.NumberOfEmpl.GetHashCode();
                    hash = hash * 23 + obj.NumberOfHoursCompensation.GetHashCode();
                    return hash;
                }
            }
        }

        /// <summary>
        /// Rule rows match on the two id fields and three text fields. Null and empty text count as
        /// the same. The Ordinal comparison keeps case, so "Red" against "red" counts as a change
        /// and lands in ToUpdate.
        /// </summary>
        private sealed class ScaleServiceRuleContentComparer : IEqualityComparer<ScaleServiceRuleDto>
        {
            public bool Equals(ScaleServiceRuleDto x, ScaleServiceRuleDto y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x is null || y is null) return false;

                return x.IdScalesServices == y.IdScalesServices &&
                       x.IdScalesRules == y.IdScalesRules &&
                       string.Equals(x.Restrictions ?? string.Empty, y.Restrictions ?? string.Empty, StringComparison.Ordinal) &&
                       string.Equals(x.TextColor ?? string.Empty, y.TextColor ?? string.Empty, StringComparison.Ordinal) &&
                       string.Equals(x.BackColor ?? string.Empty, y.BackColor ?? string.Empty, StringComparison.Ordinal);
            }

            public int GetHashCode(ScaleServiceRuleDto obj)
            {
                unchecked
                {
                    // Uses the same 17/23 multiply-add scheme as the schedule comparer, over the
                    // five compared fields in order.
                    int hash = 17;
                    hash = hash * 23 + obj.IdScalesServices.GetHashCode();
                    hash = hash * 23 + obj.IdScalesRules.GetHashCode();
                    // Null is replaced by empty before hashing, as Equals does, so values that
                    // compare equal also hash equal. String hash codes are randomized per process
                    // on modern .NET, so these results must not be stored.
                    hash = hash * 23 + (obj.Restrictions ?? string.Empty).GetHashCode();
                    hash = hash * 23 + (obj.TextColor ?? string.Empty).GetHashCode();
                    hash = hash * 23 + (obj.BackColor ?? string.Empty).GetHashCode();
                    return hash;
                }
            }
        }
    }
}

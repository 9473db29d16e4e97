using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLEREN
{
    public static class Extensions
    {
        /// <summary>
        /// The messages of the exception and of its inner exceptions, joined by the separator.
        /// </summary>
        public static string GetMessage(this Exception ex, string separator)
        {
            var messages = new List<string>();

            for (var current = ex; current != null; current = current.InnerException)
            {
                messages.Add(current.Message);
            }

            return string.Join(separator, messages);
        }

        /// <summary>
        /// True when the value equals any of the values given.
        /// </summary>
        public static bool In<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        /// <summary>
        /// Primitive types, enums, strings, decimals, dates, time spans and Guids, or a nullable
        /// of one of them: values that are copied and compared as a whole.
        /// </summary>
        public static bool IsSimpleType(this Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type) ?? type;

            return underlying.IsPrimitive || underlying.IsEnum
                || underlying.In(typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid));
        }
    }
}

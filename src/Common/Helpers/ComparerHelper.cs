/*
 * Compares two object graphs for deep equality by reflection and can trace each step. Equals wraps
 * PrivateEquals, which walks both objects in step: nulls and runtime types first, then simple
 * values with Object.Equals, lists by position, dictionaries by key, and any other object property
 * by property. Each nesting level recurses with one more indent level. The first difference found
 * ends the walk with false. The static DebugLogEnabled switch is shared by all callers; when it is
 * on, each step is written with a dash indent to the log and to Trace, and auto-flush is paused
 * for the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using RENLEREN.Common.Attributes;
using RENLEREN.Common.Improvements;
using RENLEREN.Logging;
using System.Linq;

namespace RENLEREN.Common.Helpers
{
    public class ComparerHelper
    {
        #region Propriedades Estáticas
        /// <summary>
        /// This is static, so it switches tracing for every comparison in the process.
        /// </summary>
        public static bool DebugLogEnabled { get; set; }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The options pass unchanged to every recursive step. With StringNullOrEmptyAreEquals, a
        /// string property that is null on one side and empty on the other counts as equal.
        /// </summary>
        public static bool Equals(object objA, object objB, ComparerHelperOptions options = ComparerHelperOptions.None)
        {
            // Auto-flush is paused while tracing so the many debug lines are batched, then
            // re-enabled, also when the comparison throws.
            if (DebugLogEnabled)
            {
                LogManager.SetAutoFlush(false);
            }

            try
            {
                return PrivateEquals(objA, objB, 0, options);
            }
            finally
            {
                if (DebugLogEnabled)
                {
                    LogManager.SetAutoFlush(true);
                }
            }
        }
        #endregion

        #region Métodos Privados
        private static bool PrivateEquals(object objA, object objB, int indentLevel, ComparerHelperOptions options = ComparerHelperOptions.None)
        {
            // Both operands are plain null tests, so the non-short-circuit & gives the same
            // result: exactly one null side means not equal.
            if (objA == null & objB != null || objA != null & objB == null)
            {
                WriteDebugLine(indentLevel, String.Format("NotEquals: {0} != {1}", objA, objB));
                return ReturnFalse();
            }

            if (objA == null & objB == null)
            {
                return true;
            }

            // Runtime types must match exactly, so a List<int> and an int[] with the same numbers
            // are unequal, and so are a base instance and a derived instance.
            if (objA.GetType() != objB.GetType())
            {
                WriteDebugLine(indentLevel, String.Format("Type is NotEquals: {0} != {1}", objA.GetType(), objB.GetType()));
                return ReturnFalse();
            }

            // Values that IsSimpleType accepts are compared only with Object.Equals.
            if (objA.GetType().IsSimpleType())
            {
                if (!Object.Equals(objA, objB))
                {
                    WriteDebugLine(indentLevel, String.Format("Value is NotEquals: {0} != {1}", objA, objB));
                    return ReturnFalse();
                }
            }
            else
            {
                Type type = objA.GetType();
                Type interfaceIDict = type.GetInterface("IDictionary", true);

                // Arrays also implement IList and are compared here. Elements are compared
                // recursively by position, so equal items in a different order are unequal.
                if (type.GetInterface("IList", true) != null)
                {
                    IList elementosDoObjetoOriginal = (IList)objA;
                    IList elementosDoObjetoAnterior = (IList)objB;

                    // The counts are checked first, so the loop never indexes past the end of B.
                    if (elementosDoObjetoOriginal.Count != elementosDoObjetoAnterior.Count)
                    {
                        WriteDebugLine(indentLevel, String.Format("Count is not equals: {0} != {1}", elementosDoObjetoOriginal.Count, elementosDoObjetoAnterior.Count));
                        return ReturnFalse();
                    }

                    for (int i = 0; i < elementosDoObjetoOriginal.Count; i++)
                    {
                        if (!PrivateEquals(elementosDoObjetoOriginal[i], elementosDoObjetoAnterior[i], indentLevel + 1, options))
                        {
                            return ReturnFalse();
                        }
                    }
                }
                else if (interfaceIDict != null)
                {
                    IDictionary elementosDoObjetoOriginal = (IDictionary)objA;
                    IDictionary elementosDoObjetoAnterior = (IDictionary)objB;

                    if (elementosDoObjetoOriginal.Count != elementosDoObjetoAnterior.Count)
                    {
                        WriteDebugLine(indentLevel, String.Format("Count is not equals: {0} != {1}", elementosDoObjetoOriginal.Count, elementosDoObjetoAnterior.Count));
                        return ReturnFalse();
                    }

                    // With equal counts, a key of A missing from B gives a null there.
                    foreach (DictionaryEntry item in elementosDoObjetoOriginal)
                    {
                        // Entry order does not matter: each value of A is compared with the value
                        // B holds under the same key.
                        if (!PrivateEquals(elementosDoObjetoOriginal[item.Key], elementosDoObjetoAnterior[item.Key], indentLevel + 1, options))
                        {
                            return ReturnFalse();
                        }
                    }

                }
                else if (type == typeof(Array))
                {
                    Array elementosDoObjetoOriginal = (Array)objA;
                    Array elementosDoObjetoAnterior = (Array)objB;

                    if (elementosDoObjetoOriginal.Length != elementosDoObjetoAnterior.Length)
                    {
                        WriteDebugLine(indentLevel, String.Format("Array length is not equals: {0} != {1}", elementosDoObjetoOriginal.Length, elementosDoObjetoAnterior.Length));
                        return ReturnFalse();
                    }

                    for (int i = 0; i < elementosDoObjetoOriginal.Length; i++)
                    {
                        // Each element of A only has to occur somewhere in B, found by
                        // Array.IndexOf using Equals, so neither order nor repeat counts are
                        // compared.
                        if (Array.IndexOf(elementosDoObjetoAnterior, elementosDoObjetoOriginal.GetValue(i)) == -1)
                        {
                            WriteDebugLine(indentLevel, String.Format("Array item is not equals at position {0}", i));
                            return ReturnFalse();
                        }
                    }
                }
                else
                {
                    // ignore is reassigned for every property, so one ignored property does not
                    // carry over to the next.
                    bool ignore = false;

                    // Every public instance property is read, except indexers, whose getters
                    // need arguments.
                    foreach (PropertyInfo propInfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        try
                        {
                            object[] attrs = propInfo.GetCustomAttributes(typeof(CompareIgnoreAttribute), false);

                            if (attrs.Length > 0)
                            {
                                // The attribute's Ignore value decides, so an attribute whose
                                // Ignore is false leaves the property compared.
                                ignore = ((CompareIgnoreAttribute)attrs[0]).Ignore;
                            }
                            else
                            {
                                ignore = false;
                            }
                        }
                        catch (FileLoadException ex)
                        {
                            // If the attribute's assembly cannot be loaded, the error is logged
                            // and the property is left out instead of ending the comparison.
                            LogManager.EnterException(ex);
                            ignore = true;
                        }

                        if (!ignore && propInfo.GetIndexParameters().Length == 0)
                        {
                            object valueA = GetPropertyValue(objA, propInfo);
                            object valueB = GetPropertyValue(objB, propInfo);

                            // These String.Format calls run, and call ToString on both objects and
                            // both values, even when tracing is off, because only WriteDebugLine
                            // checks the switch.
                            WriteDebugLine(indentLevel, String.Format("Value of [A] '{0}'.{1} = {2}", objA, propInfo.Name, valueA));
                            WriteDebugLine(indentLevel, String.Format("Value of [B] '{0}'.{1} = {2}", objB, propInfo.Name, valueB));

                            // Values are compared directly when the declared type is simple or
                            // either runtime value is simple. An object property holding 5 on one
                            // side and a list on the other is checked here with Object.Equals and
                            // found unequal.
                            if (propInfo.PropertyType.IsSimpleType() || (valueA != null && valueA.GetType().IsSimpleType()) || (valueB != null && valueB.GetType().IsSimpleType()))
                            {
                                if (propInfo.PropertyType == typeof(string) && options.HasFlag(ComparerHelperOptions.StringNullOrEmptyAreEquals))
                                {
                                    // For example, null on one side and empty on the other both
                                    // become empty and pass, while "a" against null becomes "a"
                                    // against empty and fails.
                                    if (!Object.Equals(valueA ?? String.Empty, valueB ?? String.Empty))
                                    {
                                        WriteDebugLine(indentLevel, String.Format("Value of '{0}' property is not equals: {1} != {2}", propInfo.Name, valueA, valueB));
                                        return ReturnFalse();
                                    }
                                }
                                else
                                {
                                    // Without the option, null against any value fails here, so a
                                    // null string and an empty string differ.
                                    if ((valueA != null && valueB == null) || (valueB != null && valueA == null))
                                    {
                                        WriteDebugLine(indentLevel, String.Format("Value of '{0}' property is not equals: {1} != {2}", propInfo.Name, valueA, valueB));
                                        return ReturnFalse();
                                    }

                                    if (!Object.Equals(valueA, valueB))
                                    {
                                        WriteDebugLine(indentLevel, String.Format("Value of '{0}' property is not equals: {1} != {2}", propInfo.Name, valueA, valueB));
                                        return ReturnFalse();
                                    }
                                }
                            }
                            else
                            {
                                // Complex values recurse one level deeper; a null on only one side
                                // is caught by the null checks at the top of PrivateEquals.
                                if (!PrivateEquals(valueA, valueB, indentLevel + 1, options))
                                {
                                    return ReturnFalse();
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Four dashes are added per level, so level 2 puts eight dashes before the message. The
        /// message goes both to LogManager and to Trace.
        /// </summary>
        private static void WriteDebugLine(int indentLevel, string message)
        {
            if (DebugLogEnabled)
            {
                LogManager.Debug(new string('-', indentLevel * 4) + message);
                Trace.WriteLine(new string('-', indentLevel * 4) + message);
            }
        }

        /// <summary>
        /// Every false result of PrivateEquals is produced through this method.
        /// </summary>
        private static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// An IGetPropertyValueSupport object answers by property name first. Its value is used
        /// when it reports resolved as false; otherwise the value is read by reflection.
        /// </summary>
        private static object GetPropertyValue(Object instance, PropertyInfo property)
        {
            if (instance is IGetPropertyValueSupport)
            {
                bool resolved;

                var value = ((IGetPropertyValueSupport)instance).GetPropertyValue(property.Name, out resolved);

                if (!resolved)
                {
                    return value;
                }
            }

            return property.GetValue(instance, null);
        }

        /// <summary>
        /// The value is offered by name through ISetPropertyValueSupport first, and the call stops
        /// when that reports resolved as false; otherwise the value is set by reflection.
        /// </summary>
        private static void SetPropertyValue(object instance, PropertyInfo property, object value)
        {
            if (instance is ISetPropertyValueSupport)
            {
                bool resolved;

                ((ISetPropertyValueSupport)instance).SetPropertyValue(property.Name, value, out resolved);

                if (!resolved)
                {
                    return;
                }
            }

            property.SetValue(instance, value);
        }
        #endregion
    }
}

/*
 * Makes a deep copy of an object by reflection. Clone creates a new instance of the same runtime
 * type and fills it by the first shape that fits: array, non-generic IList, non-generic
 * IDictionary, generic ICollection, or else its public instance properties. Null values and values
 * whose type IsSimpleType accepts are shared, and other values are cloned recursively. CopyInto
 * pours a finished clone into an instance that a read-only property already holds. All property
 * reads and writes go through GetPropertyValue and SetPropertyValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENLEREN.Common.Attributes;
using RENLEREN.Common.Improvements;
using RENLEREN.Logging;

namespace RENLEREN.Common.Helpers
{
    public class CloneHelper
    {
        /// <summary>
        /// A null argument throws NullReferenceException at GetType. Types other than arrays need a
        /// public parameterless constructor for Activator.CreateInstance, and any property left
        /// uncopied keeps the value that constructor gave it.
        /// </summary>
        public static object Clone(object objToClone)
        {
            // A FileInfo is returned as the same reference, not copied.
            if (objToClone.GetType() == typeof(FileInfo))
            {
                return objToClone;
            }

            Type type = objToClone.GetType();
            object objCloned = null;

            if (objToClone is Array)
            {
                objCloned = Array.CreateInstance(type.GetElementType(), ((Array)objToClone).Length);
            }
            else
            {
                objCloned = Activator.CreateInstance(type);
            }

            // These lookups match by name and ignore case. IList and IDictionary find the
            // non-generic interfaces, and ICollection`1 finds the generic one, so a HashSet<int>,
            // for example, reaches the ICollection branch.
            Type interfaceIList     = type.GetInterface("IList", true);
            Type interfaceIDict     = type.GetInterface("IDictionary", true);
            Type interfaceICollection = type.GetInterface("ICollection`1", true);

            // Arrays are tested first because they also implement IList, and IList.Add throws on a
            // fixed-size array.
            if (objToClone is Array)
            {
                Array objFrom = (Array)objToClone;
                Array newObjCloned = (Array)objCloned;

                for (int i = 0; i < objFrom.Length; i++)
                {
                    object item = objFrom.GetValue(i);

                    if (item == null || item.GetType().IsSimpleType())
                    {
                        newObjCloned.SetValue(item, i);
                    }
                    else
                    {
                        newObjCloned.SetValue(Clone(item), i);
                    }
                }
            }
            else if (interfaceIList != null)
            {
                IList objFrom= (IList)objToClone;
                IList newobjCloned = (IList)objCloned;

                for (int i = 0; i < objFrom.Count; i++)
                {
                    if (objFrom[i] == null || objFrom[i].GetType().IsSimpleType())
                    {
                        newobjCloned.Add(objFrom[i]);
                    }
                    else
                    {
                        newobjCloned.Add(Clone(objFrom[i]));
                    }
                }

            }
            else if (interfaceIDict != null)
            {
                IDictionary objFrom = (IDictionary)objToClone;
                IDictionary newobjCloned = (IDictionary)objCloned;

                // Keys are reused as they are and only values are cloned; Add throws on a key that
                // is already present.
                foreach(DictionaryEntry item in objFrom)
                {
                    object value;

                    if (item.Value == null || item.Value.GetType().IsSimpleType())
                    {
                        value = item.Value;
                    }
                    else
                    {
                        value = Clone(item.Value);
                    }

                    newobjCloned.Add(item.Key, value);

                }
                
            }
            else if (interfaceICollection != null)
            {
                var objEnumerator = ((System.Collections.IEnumerable)objToClone).GetEnumerator();
                // Add is fetched from the ICollection<T> interface and invoked by reflection,
                // because the element type is only known at run time.
                var addMethod = interfaceICollection.GetMethod("Add");

                while (objEnumerator.MoveNext())
                {
                    object item = objEnumerator.Current;

                    addMethod.Invoke(objCloned, new object[] { item == null || item.GetType().IsSimpleType() ? item : Clone(item) });
                }
            }
            else
            {
                // Read-only properties are visited too. The CloneSettingsAttribute on each
                // property, or a default one when it has none, decides whether and how the
                // property is copied.
                foreach (PropertyInfo propInfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty))
                {
                    CloneSettingsAttribute settings;

                    try
                    {
                        object[] attrs = propInfo.GetCustomAttributes(typeof(CloneSettingsAttribute), false);

                        if (attrs.Length > 0)
                        {
                            settings = (CloneSettingsAttribute)attrs[0];
                        }
                        else
                        {
                            settings = new CloneSettingsAttribute();
                        }

                    }
                    catch (FileLoadException)
                    {
                        // If the attribute's assembly cannot be loaded, the property gets settings
                        // built with false instead of failing the whole clone.
                        settings = new CloneSettingsAttribute(false);
                    }

                    // Indexers need arguments to be read, so they are not copied.
                    if (settings.Clonable && propInfo.GetIndexParameters().Length == 0)
                    {
                        object objValue = GetPropertyValue(objToClone, propInfo);

                        // These are copied as they are: simple property types, null values, and
                        // object-typed properties that hold a simple value. An object property
                        // holding 5 takes this path, while one holding a list goes below.
                        if (propInfo.PropertyType.IsSimpleType() ||
                             objValue == null ||
                            (
                                (propInfo.PropertyType == typeof(object) && objValue != null && objValue.GetType().IsSimpleType())
                            )
                        )
                        {
                            // The setter runs only when the new object's value differs, so a value
                            // the constructor already set, such as 0 for 0, is not written again.
                            // A read-only simple property keeps the constructor's value.
                            if (propInfo.CanWrite && !Object.Equals(GetPropertyValue(objCloned, propInfo), objValue))
                            {
                                SetPropertyValue(objCloned, propInfo, objValue);
                            }
                        }
                        else if (!propInfo.CanWrite)
                        {
                            // A read-only property keeps the instance the new object made, and
                            // the copy of the source's value is poured into it.
                            object targetValue = GetPropertyValue(objCloned, propInfo);

                            // Only ICantBeNull properties whose new instance already holds a
                            // non-null value are filled; otherwise the constructor's value stays.
                            if (settings.ValueType == ClonableValueType.ICantBeNull && targetValue != null)
                            {
                                CopyInto(Clone(objValue), targetValue);
                            }
                        }
                        else
                        {
                            // Writable complex values are cloned when marked ICantBeNull and share
                            // the source's reference otherwise.
                            SetPropertyValue(objCloned, propInfo, settings.ValueType == ClonableValueType.ICantBeNull ? Clone(objValue) : objValue);
                        }
                    }
                }
            }

            return objCloned;
        }

        #region Métodos Privados

        /// <summary>
        /// Fills an existing instance with a copy: collections are emptied and given the copy's
        /// elements, other objects the copy's writable properties.
        /// </summary>
        private static void CopyInto(object copy, object target)
        {
            Type interfaceICollection = target.GetType().GetInterface("ICollection`1", true);

            if (target is Array)
            {
                // Only the shared length is copied. A copy of length 5 into a target of length 3
                // copies the first 3 items, and a copy of length 2 into a target of length 3
                // leaves the third slot as it was.
                Array.Copy((Array)copy, (Array)target, Math.Min(((Array)copy).Length, ((Array)target).Length));
            }
            else if (target is IList)
            {
                ((IList)target).Clear();
                foreach (object item in (IList)copy)
                    ((IList)target).Add(item);
            }
            else if (target is IDictionary)
            {
                ((IDictionary)target).Clear();
                foreach (DictionaryEntry item in (IDictionary)copy)
                    ((IDictionary)target).Add(item.Key, item.Value);
            }
            else if (interfaceICollection != null)
            {
                var addMethod = interfaceICollection.GetMethod("Add");

                interfaceICollection.GetMethod("Clear").Invoke(target, null);
                foreach (object item in (IEnumerable)copy)
                    addMethod.Invoke(target, new object[] { item });
            }
            else
            {
                // The properties come from the target's type and are read from the copy, so the
                // copy must be of a type that has them.
                foreach (PropertyInfo propInfo in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (propInfo.CanWrite && propInfo.GetIndexParameters().Length == 0)
                        SetPropertyValue(target, propInfo, GetPropertyValue(copy, propInfo));
                }
            }
        }

        /// <summary>
        /// An IGetPropertyValueSupport object is asked for the value by property name first. When
        /// it reports resolved as false, its value is returned; when it reports true, the value is
        /// read by reflection. Callers skip indexers, so no index arguments are needed.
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
        /// An ISetPropertyValueSupport object receives the value by name first, and a false
        /// resolved flag ends the call there. Otherwise the value is set by reflection.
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

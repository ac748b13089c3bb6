/*
 * Holds a license's settings in a Dictionary keyed by the enum T. Its hiding members persist
 * writes as metadata items and resolve missing keys by walking up parent licenses. Calls made
 * through a plain Dictionary reference reach the base members and skip both behaviours.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.Hierarchy;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    public class CascadingSettingsDictionary<T> : Dictionary<T, string> where T : struct
    {
        private CascadingSettingsDictionary() { }

        internal SynemexContainer Owner;

        public static CascadingSettingsDictionary<T> GetByObject(SynemexContainer owner)
        {
            var result = new CascadingSettingsDictionary<T> { Owner = owner };

            var items = MetaDataItem.GetByKeysForObject<T>(owner);

            foreach (var item in items)
            {
                // Stored keys are parsed back into T by name, and a key that isn't a member name
                // of T makes Enum.Parse throw.
                T enumKey = (T)Enum.Parse(typeof(T), item.Key);
                // Uses base.Add so that loading doesn't write the items back to storage.
                result.AddWithoutCreate(enumKey, item.Value);
            }
            return result;
        }

        private void AddWithoutCreate(T key, string value)
        {
            base.Add(key, value);
        }

        public static void Delete(SynemexContainer owner)
        {
            var dic = GetByObject(owner);
            foreach (var pair in dic)
            {
                // Removes only the stored items. Any dictionary already loaded in memory keeps its
                // entries.
                MetaDataItem.DeleteByObjectAndKey<T>(owner, pair.Key);
            }
        }

        public new string this[T key]
        {
            get
            {
                string value;
                this.TryGetValue(key, out value);
                // A missing or empty value defers to the parent, whose indexer repeats the same
                // step up the chain. For example, if the child lacks key A and the parent holds
                // "5", the result is "5". If no ancestor exists, the result stays null or the
                // empty local value.
                if (string.IsNullOrEmpty(value))
                {
                    var parent = Owner.GetImmediateParent<CascadingLicense<T>>();
                    if (parent != null)
                    {
                        value = parent.CascadingSettingValues[key];
                    }
                }
                return value;
            }
            set
            {
                base[key] = value;
                MetaDataItem.Create<T>(Owner, key, value);
            }
        }

        public new void Add(T key, string value)
        {
            MetaDataItem.Create<T>(Owner, key, value);
            base.Add(key, value);
        }

        public new bool ContainsKey(T key)
        {
            var answer = base.ContainsKey(key);
            if (!answer)
            {
                answer = ParentContainsKey(key);
            }
            return answer;
        }

        public bool ParentContainsKey(T key)
        {
            var parent = Owner.GetImmediateParent<CascadingLicense<T>>();
            return parent != null && parent.CascadingSettingValues.ContainsKey(key);
        }

        /// <summary>
        /// Returns true whenever the key isn't stored locally, even when no ancestor holds it
        /// either.
        /// </summary>
        public bool KeyIsInherited(T key)
        {
            return !base.ContainsKey(key);
        }
    }
}

/*
 * Checks CloneHelper's deep copy and ComparerHelper's deep equality against one object graph built
 * by NewPerson. The clone test copies that graph and asserts, property by property, which parts
 * become new instances, which stay shared and which are dropped, as steered by CloneSettings,
 * CompareIgnore and the Resolved hooks. The equality test clones the same graph, then changes one
 * nested value at a time, asserts inequality and restores the value, so each assertion isolates a
 * single difference. The last test switches on ComparerHelper's static debug log around one
 * comparison and then searches the log file for the reported difference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENLEREN.Common;
using RENLEREN.Common.Attributes;
using RENLEREN.Common.Helpers;
using RENLEREN.Common.Improvements;
using Xunit;

namespace RENLEREN.Tests.Common
{
    public class CloneAndCompareTests
    {
        public class Address
        {
            public string Street { get; set; }
        }

        public class Person
        {
            public string Name { get; set; }
            public int? Age { get; set; }
            public object Tag { get; set; }
            public Address Home { get; set; }
            /// <summary>
            /// With ICanBeNull the clone keeps the source's own Address instance, as the
            /// Assert.Same on Work shows, while Home, which has no setting, is copied.
            /// </summary>
            [CloneSettings(ValueType = ClonableValueType.ICanBeNull)]
            public Address Work { get; set; }
            /// <summary>
            /// Marked not to be cloned, so the copy's Secret comes back null; the equality test
            /// copies it back by hand before comparing.
            /// </summary>
            [CloneSettings(false)]
            public string Secret { get; set; }
            /// <summary>
            /// Left out of comparison, so the DateTime.Now set in NewPerson and the MinValue set on
            /// the copy still compare equal.
            /// </summary>
            [CompareIgnore]
            public DateTime LoadedAt { get; set; }
            public List<Address> Others { get; set; }
            public Dictionary<string, Address> ByKind { get; set; }
            public int[] Scores { get; set; }
            public HashSet<Address> Visited { get; set; }
            public HashSet<string> Tags { get; set; }
            public HashSet<int> Codes { get; set; }
            /// <summary>
            /// Get-only properties with initializers cannot be assigned by the clone; the test
            /// expects the copy's own list and Address, filled with the source's contents.
            /// </summary>
            public List<string> Notes { get; } = new List<string>();
            public Address Mail { get; } = new Address();
            /// <summary>
            /// The index is ignored: reading or writing through it reads or writes Name.
            /// </summary>
            public string this[int index] { get { return Name; } set { Name = value; } }
        }

        /// <summary>
        /// Keeps Name in Stored itself; every other property goes through reflection.
        /// </summary>
        public class Resolved : IGetPropertyValueSupport, ISetPropertyValueSupport
        {
            public string Name { get; set; }
            public string Stored;

            /// <summary>
            /// resolved is false only for Name; for any other property name the returned value is
            /// Stored, whatever that property holds.
            /// </summary>
            public object GetPropertyValue(string propertyName, out bool resolved)
            {
                resolved = propertyName != "Name";
                return Stored;
            }

            /// <summary>
            /// Only a value for Name is taken, and it goes into the Stored field rather than the
            /// property; every other name reports resolved without storing anything.
            /// </summary>
            public void SetPropertyValue(string propertyName, object value, out bool resolved)
            {
                resolved = propertyName != "Name";
                if (!resolved) Stored = (string)value;
            }
        }

        /// <summary>
        /// Every property gets a non-default value, including a null entry in Others and in Tags,
        /// so each test starts from the same fully populated graph.
        /// </summary>
        private static Person NewPerson()
        {
            return new Person
            {
                Name = "Ana", Age = 30, Tag = 5, Secret = "x", LoadedAt = DateTime.Now,
                Home = new Address { Street = "Rua A" },
                Work = new Address { Street = "Rua B" },
                Others = new List<Address> { new Address { Street = "Rua C" }, null },
                ByKind = new Dictionary<string, Address> { { "casa", new Address { Street = "Rua D" } } },
                Scores = new[] { 1, 2 },
                Visited = new HashSet<Address> { new Address { Street = "Rua E" } },
                Tags = new HashSet<string> { "vip", null },
                Codes = new HashSet<int> { 1, 2 },
                Notes = { "nota" },
                Mail = { Street = "Rua F" },
            };
        }

        [Fact]
        public void Clone_CopiesObjectsListsDictionariesArraysAndFollowsCloneSettings()
        {
            var source = NewPerson();
            var copy = (Person)CloneHelper.Clone(source);

            Assert.Equal("Ana", copy.Name);
            Assert.Equal(30, copy.Age);
            Assert.Equal(5, copy.Tag);
            Assert.Null(copy.Secret);
            Assert.NotSame(source.Home, copy.Home);
            Assert.Equal("Rua A", copy.Home.Street);
            Assert.Same(source.Work, copy.Work);
            Assert.NotSame(source.Others, copy.Others);
            Assert.NotSame(source.Others[0], copy.Others[0]);
            Assert.Equal("Rua C", copy.Others[0].Street);
            Assert.Null(copy.Others[1]);
            Assert.NotSame(source.ByKind["casa"], copy.ByKind["casa"]);
            Assert.Equal("Rua D", copy.ByKind["casa"].Street);
            Assert.NotSame(source.Scores, copy.Scores);
            Assert.Equal(new[] { 1, 2 }, copy.Scores);
            // Visited holds one Address; the copy's set holds a different instance with the same
            // street.
            Assert.Equal("Rua E", Assert.Single(copy.Visited).Street);
            Assert.NotSame(Assert.Single(source.Visited), Assert.Single(copy.Visited));
            Assert.Equal(new[] { "vip", null }, copy.Tags);
            Assert.Equal(new[] { 1, 2 }, copy.Codes);
            // Read-only properties keep the copy's own instances, filled from the source.
            Assert.Equal(new[] { "nota" }, copy.Notes);
            Assert.NotSame(source.Mail, copy.Mail);
            Assert.Equal("Rua F", copy.Mail.Street);

            var file = new FileInfo("a.txt");
            // A FileInfo comes back as the very same instance, not a copy.
            Assert.Same(file, CloneHelper.Clone(file));

            // SetPropertyValue sends the Name value into Stored instead of the property, so the
            // copy's Name stays null; the field Stored still ends as 'guardado'.
            var resolved = (Resolved)CloneHelper.Clone(new Resolved { Name = "original", Stored = "guardado" });
            Assert.Null(resolved.Name);
            Assert.Equal("guardado", resolved.Stored);
        }

        [Fact]
        public void Equals_ComparesDeeplyWithOptionsAndIgnoredProperties()
        {
            var a = NewPerson();
            var b = (Person)CloneHelper.Clone(a);
            // The clone dropped Secret, so it is copied back; LoadedAt is set apart but ignored,
            // so a and b start out equal.
            b.Secret = a.Secret;
            b.LoadedAt = DateTime.MinValue;
            Assert.True(ComparerHelper.Equals(a, b));

            // Each block below changes one value, asserts the graphs differ, then restores it so
            // the next block again starts from equal graphs.
            b.Others[0].Street = "Outra";
            Assert.False(ComparerHelper.Equals(a, b));
            b.Others[0].Street = "Rua C";

            b.ByKind["casa"].Street = "Outra";
            Assert.False(ComparerHelper.Equals(a, b));
            b.ByKind["casa"].Street = "Rua D";

            // The same elements in another order count as different.
            b.Scores = new[] { 2, 1 };
            Assert.False(ComparerHelper.Equals(a, b));
            b.Scores = new[] { 1, 2 };

            // A Tag of another type, a list against the int 5, makes the graphs unequal.
            b.Tag = new List<int>();
            Assert.False(ComparerHelper.Equals(a, b));
            b.Tag = 5;

            b.Notes.Add("outra");
            Assert.False(ComparerHelper.Equals(a, b));
            b.Notes.Remove("outra");

            // Null against an empty string differs by default and matches only with
            // StringNullOrEmptyAreEquals.
            a.Name = null;
            b.Name = "";
            Assert.False(ComparerHelper.Equals(a, b));
            Assert.True(ComparerHelper.Equals(a, b, ComparerHelperOptions.StringNullOrEmptyAreEquals));

            Assert.False(ComparerHelper.Equals(new Address(), null));
            Assert.True(ComparerHelper.Equals(null, null));
            Assert.False(ComparerHelper.Equals(new List<int> { 1 }, new List<int> { 1, 2 }));
            // Equal (empty) contents in different collection types still compare unequal.
            Assert.False(ComparerHelper.Equals(new List<int>(), new int[0]));
            var one = new Dictionary<string, int> { { "a", 1 } };
            var two = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
            // Checked in both directions, so a dictionary holding only part of the other's entries
            // fails from either side.
            Assert.False(ComparerHelper.Equals(one, two));
            Assert.False(ComparerHelper.Equals(two, one));
        }

        [Fact]
        public void DebugLog_WritesEachDifferenceThroughLogManager()
        {
            // The random marker lets the assertion find this run's line among whatever older
            // entries the log file already holds.
            var log = Path.Combine(Ambiente.CommonTempDirectory, "RENLEREN.log");
            var marker = "Rua-" + Guid.NewGuid().ToString("N");

            // The switch is static; the finally turns it off again so comparisons in other tests
            // write no debug lines.
            ComparerHelper.DebugLogEnabled = true;
            try
            {
                Assert.False(ComparerHelper.Equals(new Address { Street = marker }, new Address { Street = "x" }));
            }
            finally
            {
                ComparerHelper.DebugLogEnabled = false;
            }

            var text = File.ReadAllText(log);
            Assert.Contains("[Debug] Value of 'Street' property is not equals: " + marker + " != x", text);
        }
    }
}

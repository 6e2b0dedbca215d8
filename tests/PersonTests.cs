/*
 * Checks that Person raises PropertyChanged with a property's name when a value changes, and not
 * when an equal value is assigned again. Watch attaches a recording handler after the object is
 * built, so the tests record only later assignments. Each test then compares the recorded names
 * with what it expects.
 */
using System.Collections.Generic;
using Xunit;

namespace InfragisticsDataEntryTest.Tests
{
    /// <summary>
    /// The grid refreshes a row on PropertyChanged, so each setter must raise it for a change only.
    /// </summary>
    public class PersonTests
    {
        private static List<string> Watch(Person person)
        {
            List<string> raised = new List<string>();
            // The handler appends to the list that is returned, so the test sees each name as it
            // is raised.
            person.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void EachChangedValueRaisesItsOwnName()
        {
            // Set before anyone listens, so the setters also run with no handler.
            Person person = new Person() { Name = "John Smith", Gender = "Male", Age = 27 };
            List<string> raised = Watch(person);

            person.Name = "Jane Doe";
            person.Gender = "Female";
            person.Age = 41;

            // The sequence comparison also checks order and count, so each setter must raise
            // exactly once.
            Assert.Equal(new[] { "Name", "Gender", "Age" }, raised);
        }

        [Fact]
        public void TheSameValueRaisesNothing()
        {
            Person person = new Person() { Name = "John Smith", Gender = "Male", Age = 27 };
            List<string> raised = Watch(person);

            person.Name = "John Smith";
            person.Gender = "Male";
            person.Age = 27;

            Assert.Empty(raised);
        }

        [Fact]
        public void ACaseChangeInNameCountsAsAChange()
        {
            Person person = new Person() { Name = "John Smith" };
            List<string> raised = Watch(person);

            // Only the letter case differs, so this passes only if Name compares values
            // case-sensitively.
            person.Name = "john smith";

            Assert.Equal(new[] { "Name" }, raised);
            Assert.Equal("john smith", person.Name);
        }
    }
}

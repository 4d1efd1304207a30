/*
 * Checks the generated scenario file classes against one shared pattern. Optional attributes are
 * guarded by IsValid flags, mandatory children refuse null, and children take their element name
 * when they are assigned. Clone is expected to make deep copies that share no value or child.
 * OptionalAttributes.Check finds every IsValidX and X pair by reflection, so new optional
 * attributes are covered without changing the tests. ElementName reads the private element name so
 * the other classes can check the renaming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks every optional attribute of a scenario file object: its starting state, that a set
    /// value is valid and announced under the property's name, and that clearing the flag resets it.
    /// </summary>
    static class OptionalAttributes
    {
        /// <summary>
        /// validAtStart names the values expected to be readable before any set; every other value
        /// must throw LtInvalidStateException when read. For each pair, the test sets a sample and
        /// expects the flag to become true, the same value back, and a change notice under the
        /// value's name. It then clears the flag, expects reads to fail, and sets the flag again to
        /// find the type's default.
        /// </summary>
        public static void Check(XmlCommonBase item, params string[] validAtStart)
        {
            var changed = new List<string>();
            item.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Each IsValidX property needs a value property named X, since the matching name is
            // built by cutting the IsValid prefix off.
            foreach (PropertyInfo flag in item.GetType().GetProperties().Where(p => p.Name.StartsWith("IsValid")))
            {
                PropertyInfo value = item.GetType().GetProperty(flag.Name.Substring("IsValid".Length));
                // Empty for strings, otherwise a new default instance, which for uint or bool is
                // zero or false.
                object reset = value.PropertyType == typeof(string) ? (object)"" : Activator.CreateInstance(value.PropertyType);
                // Only string, uint and bool get samples that differ from their defaults; other
                // types use the reset value as the sample.
                object sample = value.PropertyType == typeof(string) ? "text" : value.PropertyType == typeof(uint) ? 7u : value.PropertyType == typeof(bool) ? (object)true : reset;

                Assert.Equal(validAtStart.Contains(value.Name), (bool)flag.GetValue(item));
                if (!validAtStart.Contains(value.Name))
                {
                    // A reflection call wraps the getter's exception in TargetInvocationException,
                    // so the real exception is checked as the inner one.
                    var thrown = Assert.Throws<TargetInvocationException>(() => value.GetValue(item));
                    Assert.IsType<LtInvalidStateException>(thrown.InnerException);
                }

                // Notices from earlier steps are dropped, so the check sees only those raised by
                // this set.
                changed.Clear();
                value.SetValue(item, sample);
                Assert.True((bool)flag.GetValue(item), value.Name);
                Assert.Equal(sample, value.GetValue(item));
                Assert.Contains(value.Name, changed);

                // Clearing the flag makes the value unreadable again, even though a sample was
                // stored a moment earlier.
                flag.SetValue(item, false);
                Assert.False((bool)flag.GetValue(item), value.Name);
                Assert.Throws<TargetInvocationException>(() => value.GetValue(item));
                flag.SetValue(item, true);
                // Setting the flag back to true without a value exposes the default, not the
                // earlier sample.
                Assert.Equal(reset, value.GetValue(item));
            }
        }
    }

    public class StringEventTypeTests
    {
        [Fact]
        public void OptionalAttributesStartInvalidExceptThoseWithSchemaDefaults()
        {
            var item = new StringEventType();
            // Both flags read false while already counted as valid, which matches the names passed
            // to Check.
            Assert.False(item.ShowAsSimple);
            Assert.False(item.AllowReportWithoutValue);
            OptionalAttributes.Check(item, "AllowReportWithoutValue", "ShowAsSimple");
        }

        [Fact]
        public void ChildrenAreRenamedWhenAssignedAndCloneIsDeep()
        {
            // Explanation is built with the name Other, so its later name Explanation can only
            // come from being assigned to the property. The constructor argument Trigger becomes
            // the item's own element name.
            var item = new StringEventType("Trigger") { Id = "e1", Unit = "mmHg", Keywords = new KeywordsType(), Explanation = new TranslatableStringType("Other") };
            var copy = (StringEventType)item.Clone();

            Assert.Equal("Keywords", ElementName(item.Keywords));
            Assert.Equal("Explanation", ElementName(item.Explanation));
            Assert.Null(item.Roles);
            Assert.Equal("Trigger", ElementName(copy));
            Assert.Equal("mmHg", copy.Unit);
            // Alias was never set, so its flag stays false in the copy as well.
            Assert.False(copy.IsValidAlias);
            Assert.NotSame(item.Keywords, copy.Keywords);
            Assert.Equal("Explanation", ElementName(copy.Explanation));

            // Changing and nulling the copy's members must leave the original's Unit and Keywords
            // as they were.
            copy.Unit = "kPa";
            copy.Keywords = null;
            Assert.Equal("mmHg", item.Unit);
            Assert.NotNull(item.Keywords);
        }

        internal static string ElementName(XmlObjectBase item)
        {
            // Reads the private _elementName field declared on XmlObjectBase, so it works for any
            // derived item. The field name must stay in step with that class.
            return (string)typeof(XmlObjectBase).GetField("_elementName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
        }
    }

    public class ValueEventTypeTests
    {
        [Fact]
        public void OptionalAttributesStartInvalidExceptThoseWithSchemaDefaults()
        {
            OptionalAttributes.Check(new ValueEventType(), "AllowReportWithoutValue", "ShowAsSimple");
        }

        [Fact]
        public void CloneCopiesValuesAndChildrenWithoutSharingThem()
        {
            // With the default constructor, the element name is the type's name, as the copy's
            // ValueEventType shows.
            var item = new ValueEventType { Id = "v1", Key = 5, UnsetEvent = new UnsetEventType(), LogMessage = new TranslatableStringType() };
            var copy = (ValueEventType)item.Clone();

            Assert.Equal("ValueEventType", StringEventTypeTests.ElementName(copy));
            Assert.Equal(5u, copy.Key);
            Assert.Equal("UnsetEvent", StringEventTypeTests.ElementName(copy.UnsetEvent));
            Assert.NotSame(item.UnsetEvent, copy.UnsetEvent);
            Assert.NotSame(item.LogMessage, copy.LogMessage);

            // Clearing the copy's flag must leave the original's Key readable at 5.
            copy.IsValidKey = false;
            Assert.Equal(5u, item.Key);
        }
    }

    public class DrugEventTypeTests
    {
        [Fact]
        public void OptionalAttributesStartInvalidExceptThoseWithSchemaDefaults()
        {
            // The order of the names does not matter, because Check only tests whether a name is
            // in the list.
            OptionalAttributes.Check(new DrugEventType(), "ShowAsSimple", "AllowReportWithoutValue");
        }

        [Fact]
        public void CloneCopiesEachDrugAdministrationInOrder()
        {
            var item = new DrugEventType { Roles = new RolesType() };
            // The first admin is built with the name first and the second with none, yet the
            // copy's first item is named DrugAdmin. Collection items therefore carry the
            // collection's element name once copied.
            item.DrugAdminCol.Add(new DrugAdminType("first"));
            item.DrugAdminCol.Add(new DrugAdminType());
            var copy = (DrugEventType)item.Clone();

            Assert.Equal(2, copy.DrugAdminCol.Count);
            Assert.Equal("DrugAdmin", StringEventTypeTests.ElementName(copy.DrugAdminCol[0]));
            Assert.NotSame(item.DrugAdminCol[0], copy.DrugAdminCol[0]);
            Assert.NotSame(item.Roles, copy.Roles);

            // Removing from the copy's list leaves the original with two, so the list itself is
            // new and not shared.
            copy.DrugAdminCol.RemoveAt(0);
            Assert.Equal(2, item.DrugAdminCol.Count);
        }
    }

    public class InputDialogTypeTests
    {
        [Fact]
        public void OptionalAttributesStartInvalid()
        {
            // No names are passed, so every optional attribute of the dialog must start invalid.
            OptionalAttributes.Check(new InputDialogType());
        }

        [Fact]
        public void MandatoryChildrenRefuseNullAndAreRenamed()
        {
            var dialog = new InputDialogType();
            var changed = new List<string>();
            dialog.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Each mandatory child refuses null and keeps the object it already had, as the Title
            // check after these lines shows.
            Assert.Throws<LtInvalidStateException>(() => dialog.Title = null);
            Assert.Throws<LtInvalidStateException>(() => dialog.Content = null);
            Assert.Throws<LtInvalidStateException>(() => dialog.Buttons = null);
            Assert.NotNull(dialog.Title);

            dialog.Content = new TranslatableStringType();
            dialog.UseTextInput = true;
            Assert.Equal("Content", StringEventTypeTests.ElementName(dialog.Content));
            // Only the two accepted sets are announced, in the order they were made; the refused
            // null sets raise no notice.
            Assert.Equal(new[] { "Content", "UseTextInput" }, changed);
            // ReporterRoleIds is optional and starts null, unlike the mandatory children.
            Assert.Null(dialog.ReporterRoleIds);
        }

        [Fact]
        public void CloneIsDeep()
        {
            var dialog = new InputDialogType { DialogName = "Ask", ColorIndex = 3, ReporterRoleIds = new ReporterRoleIdsType() };
            var copy = (InputDialogType)dialog.Clone();

            Assert.Equal("Ask", copy.DialogName);
            Assert.Equal(3u, copy.ColorIndex);
            // Buttons was never set, yet it exists in both, so mandatory children are created with
            // the object and copied by Clone.
            Assert.NotSame(dialog.Buttons, copy.Buttons);
            Assert.NotSame(dialog.ReporterRoleIds, copy.ReporterRoleIds);
            Assert.Equal("Buttons", StringEventTypeTests.ElementName(copy.Buttons));

            copy.DialogName = "Other";
            Assert.Equal("Ask", dialog.DialogName);
        }
    }

    public class InstantTrendTypeTests
    {
        [Fact]
        public void StartsLinearWithNoDurationAndClonesItsValues()
        {
            var trend = new InstantTrendType();
            // A new trend is linear with a zero duration without anything being set.
            Assert.Equal(Enumerations.TrendCurveEnum.LINEAR, trend.CurveType);
            Assert.Equal(0u, trend.Duration_Seconds);

            string changed = null;
            trend.PropertyChanged += (s, e) => changed = e.PropertyName;
            trend.Duration_Seconds = 30;
            Assert.Equal("Duration_Seconds", changed);

            // The copy starts at 30, and its change to 60 must not reach the original.
            var copy = (InstantTrendType)trend.Clone();
            copy.Duration_Seconds = 60;
            Assert.Equal(30u, trend.Duration_Seconds);
        }
    }

    public class InstructorFeedbackResponseTypeTests
    {
        [Fact]
        public void DelayStartsValidAtZeroAndTheOtherAttributesInvalid()
        {
            var response = new InstructorFeedbackResponseType();
            Assert.Equal(0u, response.Delay_Seconds);
            // Delay_Seconds, reading zero, is the only optional attribute that is readable at
            // start.
            OptionalAttributes.Check(response, "Delay_Seconds");
        }

        [Fact]
        public void FeedbackIsMandatoryAndClonedWithTheResponse()
        {
            var response = new InstructorFeedbackResponseType();
            Assert.Equal("Feedback", StringEventTypeTests.ElementName(response.Feedback));
            Assert.Throws<LtInvalidStateException>(() => response.Feedback = null);

            // Built with the name Roles, the child is named ReporterRoleIds in the copy, because
            // assignment renames it.
            response.ReporterRoleIds = new ReporterRoleIdsType("Roles");
            response.Delay_Seconds = 12;
            var copy = (InstructorFeedbackResponseType)response.Clone();
            Assert.Equal(12u, copy.Delay_Seconds);
            Assert.NotSame(response.Feedback, copy.Feedback);
            Assert.Equal("ReporterRoleIds", StringEventTypeTests.ElementName(copy.ReporterRoleIds));
        }
    }

    public class InstructorFeedbackResponsesTypeTests
    {
        [Fact]
        public void CloneCopiesEachResponse()
        {
            var responses = new InstructorFeedbackResponsesType();
            responses.InstructorFeedbackResponseCol.Add(new InstructorFeedbackResponseType { ColorIndex = 2 });
            var copy = (InstructorFeedbackResponsesType)responses.Clone();

            // Single also checks that exactly one response was copied.
            var cloned = copy.InstructorFeedbackResponseCol.Single();
            Assert.NotSame(responses.InstructorFeedbackResponseCol[0], cloned);
            Assert.Equal(2u, cloned.ColorIndex);
            Assert.Equal("InstructorFeedbackResponse", StringEventTypeTests.ElementName(cloned));

            cloned.ColorIndex = 4;
            Assert.Equal(2u, responses.InstructorFeedbackResponseCol[0].ColorIndex);
        }
    }
}

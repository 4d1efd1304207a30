using System;
using System.Collections.Generic;
using System.Linq;

namespace SimMan
{
    /// <summary>
    /// Replaces the input events that the old user convention's tools added to frames by the new
    /// convention's events, and logs what it converted.
    /// </summary>
    public class OldToNewUserConventionConverter
    {
        /// <summary>
        /// The converter made last, whose log View shows again.
        /// </summary>
        public static OldToNewUserConventionConverter latest;

        private readonly ScenEdit window;
        private readonly List<EventItemConverter> converters = new List<EventItemConverter>();
        private readonly List<string> log = new List<string>();

        public bool someThingHasBeenConverted;

        public OldToNewUserConventionConverter(ScenEdit window)
        {
            this.window = window;
            latest = this;
        }

        public void installRemoveItem(EventItemConverter converter)
        {
            converters.Add(converter);
        }

        public void convert(FrameIconComponent frame)
        {
            for (int i = 0; i < frame.inputEvents.Count; i++)
            {
                var oldEvent = (string)frame.inputEvents[i];
                EventItemConverter converter = converters.FirstOrDefault(c => c.OldEvent == oldEvent);
                if (converter != null)
                {
                    frame.inputEvents.RemoveAt(i);
                    frame.inputEvents.InsertRange(i, converter.NewEvents);
                    i += converter.NewEvents.Length - 1;
                    log.Add(frame.nativeID + ": " + oldEvent + " -> " + string.Join(", ", converter.NewEvents));
                    someThingHasBeenConverted = true;
                }
            }
            frame.UpdateLayout();
        }

        public string Log
        {
            get { return log.Count == 0 ? Params.resTranslate("NothingConverted") : string.Join(Environment.NewLine, log); }
        }

        /// <summary>
        /// Shows the log, and lets the user choose not to see it again; respectNoWarnings leaves it
        /// unshown once the user chose so.
        /// </summary>
        public void DisplayLog(bool respectNoWarnings)
        {
            if (respectNoWarnings && extraUtil.noWarnings)
            {
                return;
            }
            using (var logWindow = new TextWindow(Params.resTranslate("ConverterLogTitle"), Log, Params.resTranslate("NoWarningsChoice")))
            {
                logWindow.ShowDialog(window);
                extraUtil.noWarnings |= logWindow.Chosen;
            }
            window.updateShowWarningsMenuItem();
        }
    }

    /// <summary>
    /// Converts the input event that one tool of the old user convention adds.
    /// </summary>
    public abstract class EventItemConverter
    {
        public abstract string OldEvent { get; }

        public abstract string[] NewEvents { get; }
    }

    /// <summary>
    /// The old ABC tool's event: airway, breathing and circulation, which the new convention's
    /// manikin events report one by one.
    /// </summary>
    public class ABCEventItemConverter : EventItemConverter
    {
        public override string OldEvent
        {
            get { return "abc"; }
        }

        public override string[] NewEvents
        {
            get { return new[] { "Airway", "Breathing", "Circulation" }; }
        }
    }

    /// <summary>
    /// The old Misc tool's event is the new convention's general event.
    /// </summary>
    public class MiscEventItemConverter : EventItemConverter
    {
        public override string OldEvent
        {
            get { return "misc"; }
        }

        public override string[] NewEvents
        {
            get { return new[] { "general" }; }
        }
    }

    /// <summary>
    /// The old Medic tool's event is the new convention's custom action.
    /// </summary>
    public class MedicEventItemConverter : EventItemConverter
    {
        public override string OldEvent
        {
            get { return "medic"; }
        }

        public override string[] NewEvents
        {
            get { return new[] { "customActions" }; }
        }
    }
}

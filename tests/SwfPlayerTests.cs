/*
 * Exercises the help player program and its dialog: the argument checks in Main, how topic names
 * map to help pages, and what the dialog shows for a present or a missing movie file. Program is
 * not public, so Main and DetermineID are looked up on its type by reflection, starting from the
 * dialog's assembly, and invoked as static non-public methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlashPlayer;
using SwfPlayer;
using Xunit;

namespace Tests
{
    public class SwfPlayerTests
    {
        private static readonly Type Program = typeof(SwfHelpDialog).Assembly.GetType("SwfPlayer.Program");

        private static string RunMain(params string[] args)
        {
            // Console output is captured for the call and restored in finally, so a Main that
            // throws does not leave later tests writing into the buffer.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The args array is wrapped in an object array, so it arrives as Main's single
                // string[] parameter instead of being spread into separate arguments.
                Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Trim();
        }

        private static HelpDialogId DetermineID(string topic)
        {
            return (HelpDialogId)Program.GetMethod("DetermineID", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { topic });
        }

        [Fact]
        public void MissingArgumentsAreToldAndNoWindowOpens()
        {
            // Without arguments Main asks for the path, and with only a path it asks for an id;
            // neither case opens a window.
            Assert.Equal("Please enter the path to the .swf file", RunMain());
            Assert.Equal("Please specify SimMom or SimJunior id", RunMain("help.swf"));
        }

        [Fact]
        public void TopicAliasesIgnoreCaseAndUnknownTopicsFallBackToTheScenarioEditor()
        {
            // Matching ignores case and spaces and accepts short forms, and any topic not
            // recognised gets the scenario editor page.
            foreach (string topic in new[] { "scenarioeditor", "Scenario Editor", "SCENEDIT", "scenario", "anything else" })
                Assert.Equal(HelpDialogId.HelpScenarioEditor, DetermineID(topic));
            foreach (string topic in new[] { "HandlerEditor", "handler editor", "handedit", "HANDLEREDIT", "Handler" })
                Assert.Equal(HelpDialogId.HelpHandlerEditor, DetermineID(topic));
            foreach (string topic in new[] { "trendeditor", "TREND EDITOR", "TrendEdit", "trend" })
                Assert.Equal(HelpDialogId.HelpTrendEditor, DetermineID(topic));
        }

        [Fact]
        public void DialogPlaysTheAnimationOnThePageOfTheTopic()
        {
            // An empty temporary file is enough for the dialog to load it and start playing; the
            // file is deleted in finally.
            string movie = Path.GetTempFileName();
            try
            {
                using (var dialog = new SwfHelpDialog(movie, DetermineID("trend")))
                {
                    FlashPlayerControl player = dialog.Controls.OfType<FlashPlayerControl>().Single();
                    Assert.Equal("Help - Trend Editor", dialog.Text);
                    Assert.Equal(movie, player.Movie);
                    Assert.Equal("Trend Editor", player.Page);
                    Assert.True(player.Playing);
                }
            }
            finally
            {
                File.Delete(movie);
            }
        }

        [Fact]
        public void MissingAnimationIsToldInTheDialog()
        {
            // A missing file leaves the player stopped and adds a label naming the file.
            using (var dialog = new SwfHelpDialog("no-such-help.swf", DetermineID("handler")))
            {
                Label message = dialog.Controls.OfType<Label>().Single();
                Assert.Equal("Help - Handler Editor", dialog.Text);
                Assert.Contains("no-such-help.swf", message.Text);
                Assert.False(dialog.Controls.OfType<FlashPlayerControl>().Single().Playing);
            }
        }
    }
}

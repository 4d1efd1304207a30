using System;

namespace SimMan
{
    public partial class ScenEdit
    {
        private void OnMenuPrint(object sender, EventArgs e) { }
        private void OnMenuPageSettings(object sender, EventArgs e) { }
        private void OnMenuScaleChosen(object sender, EventArgs e) { }
        private void OnMenuConvertOld(object sender, EventArgs e) { }
        private void OnMenuConvertToFrom(object sender, EventArgs e) { }
        private void OnMenuEditEventMenus(object sender, EventArgs e) { }
        private void menuItemStartTrendEdit_Click(object sender, EventArgs e) { }
        private void showLatestConverterLog_Click(object sender, EventArgs e) { }
    }

    public class OldToNewUserConventionConverter
    {
        public OldToNewUserConventionConverter(ScenEdit window) { }
        public bool someThingHasBeenConverted;
        public void installRemoveItem(object converter) { }
        public void convert(FrameIconComponent frame) { }
        public void DisplayLog(bool respectNoWarnings) { }
    }
    public class ABCEventItemConverter { }
    public class MiscEventItemConverter { }
    public class MedicEventItemConverter { }
    public static class extraUtil { public static void clearNoWarningsFlag() { } }
    public class CommonActionsHandler
    {
        public static CommonActionsHandler get() { return new CommonActionsHandler(); }
        public void updateCommonActions(System.Collections.Generic.List<MyCanvas> actions) { }
        public void saveAllFiles() { }
        public void runCommonActionEditor() { }
    }
    public partial class Win32
    {
        public static int startHandlerAndWaitForConversion(string handlerFile, bool openEditor, bool batchMode, bool autoConvert, double scale) { return 0; }
    }
}

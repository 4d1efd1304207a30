namespace SimMan
{
    /// <summary>
    /// One output action of a frame: its key, such as "SetECG" or "GenericAction: EyesAction",
    /// and the text the frame shows for it.
    /// </summary>
    public class MyCanvas
    {
        public string key;
        public string text;

        public MyCanvas(string key, string text)
        {
            this.key = key;
            this.text = text;
        }
    }
}

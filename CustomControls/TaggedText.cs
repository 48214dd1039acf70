/*
 * TaggedText: an item for combo and list boxes that shows a text and carries two values with it
 * (for a customer: its ID and its store ID or e-mail).
 */
namespace CustomControls
{
    public class TaggedText
    {
        public string Text { get; }
        public object Tag { get; }
        public object Tag1 { get; }

        public TaggedText(string text, int tag, object tag1)
        {
            Text = text;
            Tag = tag;
            Tag1 = tag1;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

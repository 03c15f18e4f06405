/*
 * A combo box item whose ToString returns Texts, so list controls show Texts while Values and Tag
 * are kept alongside it.
 */
namespace ZenviLio.Pritatra.Common
{
    public class ComboxItem
    {
        public string Texts { get; set; }

        public string Values { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return Texts;
        }
    }
}

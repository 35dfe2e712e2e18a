/*
 * Plain holder of six string properties; even Interval and IsShow are kept as text, not numbers or
 * booleans.
 */
namespace Dap
{
    public class ADinfo
    {
        public string ID { set; get; }
        public string Interval { set; get; }
        public string PicUrl { set; get; }
        public string Title { set; get; }
        public string LinkUrl { set; get; }
        public string IsShow { set; get; }
    }
}

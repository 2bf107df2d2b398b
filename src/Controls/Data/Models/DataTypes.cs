/*
 * Names content data types as string constants whose values equal their member names, so
 * DataTypes.Hero and the literal "Hero" compare equal.
 */
namespace Controls.Data.Models
{
    public static class DataTypes
    {
        public const string About = "About";
        public const string Article = "Article";
        public const string Cluster = "Cluster";
        public const string Hero = "Hero";
        public const string Slideshow = "Slideshow";
        public const string StaticSlideshow = "StaticSlideshow";
        public const string Video = "Video";
        public const string WebPage = "WebPage";
        public const string LiveCoverage = "LiveCoverage";
    }
}

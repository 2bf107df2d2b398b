using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Plugins.Learning.Models
{
    /// <summary>
    /// One page of a learning feed.
    /// </summary>
    public class LearningResources
    {
        public string Title { get; set; }

        public string Path { get; set; }

        public int Page { get; set; }

        public int? NextPage { get; set; }

        public List<LearningResource> Value { get; set; }
    }

    /// <summary>
    /// A learning resource: an article, video, course, book and so on. One whose type is
    /// "LearningPath" reads as a <see cref="LearningPath"/>.
    /// </summary>
    [JsonConverter(typeof(LearningResourceConverter))]
    public class LearningResource
    {
        public string Type { get; set; }

        public string Title { get; set; }

        public string Excerpt { get; set; }

        public string WebUrl { get; set; }

        public string SourceUrl { get; set; }

        public string Path { get; set; }

        public long Heat { get; set; }

        public string FeaturedMessage { get; set; }

        public string Length { get; set; }

        public string Price { get; set; }

        public List<string> Topics { get; set; }

        public LearningProvider Provider { get; set; }

        public List<LearningImage> Images { get; set; }
    }

    /// <summary>
    /// A collection of learning resources; TopItems are the first few of its Size.
    /// </summary>
    public class LearningPath : LearningResource
    {
        public List<LearningResource> TopItems { get; set; }

        public int Size { get; set; }
    }

    public class LearningProvider
    {
        public string Name { get; set; }

        public List<LearningImage> Images { get; set; }
    }

    public class LearningImage
    {
        public string Url { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public bool IsCached { get; set; }
    }

    /// <summary>
    /// Reads a learning resource as the class its type names.
    /// </summary>
    public class LearningResourceConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return typeof(LearningResource).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var json = JObject.Load(reader);
            var isPath = string.Equals((string)json.GetValue("type", StringComparison.OrdinalIgnoreCase), nameof(LearningPath), StringComparison.OrdinalIgnoreCase);
            var resource = isPath ? new LearningPath() : new LearningResource();
            serializer.Populate(json.CreateReader(), resource);
            return resource;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
